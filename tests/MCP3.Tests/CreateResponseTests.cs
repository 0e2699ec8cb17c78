/*
 * Checks Tools.CreateResponse on two inputs: an "[error]" answer becomes an error result with one
 * text block holding the message minus its prefix.
 */
using MCP3.Tools;
using ModelContextProtocol.Protocol;
using Xunit;

namespace MCP3.Tests;

// The answer forms that every tool rests on (Tools.CreateResponse).
public class CreateResponseTests
{
    [Fact]
    public void Error_answer_is_an_error_without_its_prefix()
    {
        var response = Tools.Tools.CreateResponse("[error]Element 3 was not found.");
        Assert.True(response.IsError);
        Assert.Equal("Element 3 was not found.", Assert.IsType<TextContentBlock>(Assert.Single(response.Content)).Text);
    }

    [Fact]
    public void Exception_while_reading_the_answer_is_an_error()
    {
        // A null answer makes CreateResponse fail inside; it must still return an error result
        // with some text rather than throw.
        var response = Tools.Tools.CreateResponse(null!);
        Assert.True(response.IsError);
        Assert.NotEmpty(Assert.IsType<TextContentBlock>(Assert.Single(response.Content)).Text);
    }
}
