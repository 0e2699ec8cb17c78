/*
 * Runs tool calls and prompt requests through the MCP client of a shared ServerFixture. The
 * process behind the pipe echoes each request line, so a tool's text result is the exact JSON
 * command the server sent, and each test compares it whole, key order and defaults included.
 * Diagram images are the exception and are checked by their PNG bytes.
 */
using ModelContextProtocol.Protocol;
using Xunit;

namespace MCP3.Tests;

// One test a job: a tool call through the server reaches the stand-in, which answers with the command it received.
public class JobTests(ServerFixture server) : IClassFixture<ServerFixture>
{
    /// <summary>
    /// Fails the test when IsError is true, accepting false or null, or when the result is not a
    /// single text block; otherwise returns that block's text.
    /// </summary>
    private async Task<string> Call(string tool, Dictionary<string, object?> arguments)
    {
        var result = await server.Client.CallToolAsync(tool, arguments);
        Assert.NotEqual(true, result.IsError);
        return Assert.IsType<TextContentBlock>(Assert.Single(result.Content)).Text;
    }

    [Fact]
    public async Task Start_lists_all_tools_and_prompts()
    {
        // These counts follow the WithTools and WithPrompts registrations in Program.cs, so adding
        // or removing a tool or prompt method changes them.
        Assert.Equal(34, (await server.Client.ListToolsAsync()).Count);
        Assert.Equal(4, (await server.Client.ListPromptsAsync()).Count);
    }

    [Fact]
    public async Task Read_model_information()
    {
        Assert.Equal("""{"command":"Element.Get","param":{"elementIDs":[1,2]}}""",
            await Call("get_elements_information", new() { ["elementIDs"] = new[] { 1, 2 } }));
    }

    [Fact]
    public async Task Search_the_model()
    {
        // Only type and stereotype are given: the omitted name is sent as null and exactMatch as
        // true.
        Assert.Equal("""{"command":"Model.FindElementsByName","param":{"name":null,"type":"Class","stereotype":"block","exactMatch":true}}""",
            await Call("find_elements", new() { ["type"] = "Class", ["stereotype"] = "block" }));
    }

    [Fact]
    public async Task EA_windows()
    {
        Assert.Equal("""{"command":"Diagram.SelectElement","param":{"elementID":5,"diagramID":7}}""",
            await Call("select_element_in_diagram", new() { ["elementID"] = 5, ["diagramID"] = 7 }));
    }

    [Fact]
    public async Task Diagram_image()
    {
        var result = await server.Client.CallToolAsync("get_diagram_image", new Dictionary<string, object?> { ["diagramID"] = 3 });
        var image = Assert.IsType<ImageContentBlock>(Assert.Single(result.Content));
        Assert.Equal("image/png", image.MimeType);
        // The EA process answers Diagram.GetImage with an "[image]" reply; the tool returns it as
        // one PNG image block, checked here by the first four bytes of the PNG signature.
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, image.DecodedData.ToArray()[..4]);
    }

    [Fact]
    public async Task Linked_documents()
    {
        // The tool turns the backslashes of C:\docs\rtf into forward slashes before sending.
        Assert.Equal("""{"command":"Element.SetLinkedDocument","param":{"elementIDs":[4],"pathToImport":"C:/docs/rtf"}}""",
            await Call("import_element_linked_documents", new() { ["elementIDs"] = new[] { 4 }, ["pathToImport"] = @"C:\docs\rtf" }));
    }

    [Fact]
    public async Task Elements()
    {
        var element = new Dictionary<string, object?>
        {
            ["elementID"] = 0, ["packageID"] = 2, ["name"] = "Engine", ["type"] = "Class", ["stereotype"] = "SysML1.5::block",
            ["backgroundColor"] = new Dictionary<string, object?> { ["red"] = 255, ["green"] = 0, ["blue"] = 0, ["scope"] = "EntireModel", ["isDefault"] = false },
        };
        // Only some fields are given; the sent element fills parentElementID with 0 and notes with
        // "", in the property order of the Element type.
        Assert.Equal("""{"command":"Element.Create","param":{"elementInfo":[{"elementID":0,"packageID":2,"parentElementID":0,"name":"Engine","type":"Class","stereotype":"SysML1.5::block","notes":"","backgroundColor":{"red":255,"green":0,"blue":0,"scope":"EntireModel","isDefault":false}}]}}""",
            await Call("create_or_update_elements", new() { ["elementInfo"] = new[] { element } }));
    }

    [Fact]
    public async Task Diagrams()
    {
        var presentation = new Dictionary<string, object?>
        {
            ["connectorID"] = 9, ["style"] = "OrthogonalRounded", ["path"] = new[] { new Dictionary<string, int> { ["x"] = 10, ["y"] = 20 } },
        };
        // The tool argument named presentation is sent as layoutInfo, with the style enum
        // serialized by name.
        Assert.Equal("""{"command":"Diagram.SetBendingPoints","param":{"diagramID":2,"layoutInfo":[{"connectorID":9,"style":"OrthogonalRounded","path":[{"x":10,"y":20}]}]}}""",
            await Call("layout_connectors", new() { ["diagramID"] = 2, ["presentation"] = new[] { presentation } }));
    }

    [Fact]
    public async Task Packages_and_baselines()
    {
        Assert.Equal("""{"command":"Package.ApplyBaseline","param":{"packageID":1,"baselineID":"B1"}}""",
            await Call("apply_baseline", new() { ["packageID"] = 1, ["baselineID"] = "B1" }));
    }

    [Fact]
    public async Task Delete()
    {
        var target = new Dictionary<string, object?> { ["type"] = "Element", ["id"] = 3 };
        Assert.Equal("""{"command":"Model.Delete","param":{"targets":[{"type":"Element","id":3}]}}""",
            await Call("delete_from_model", new() { ["targets"] = new[] { target } }));
    }

    [Fact]
    public async Task Creation_rule_prompts()
    {
        (string Prompt, string Rule)[] prompts =
        [
            ("UML_creation_rules", "Use Case"),
            ("SysML_creation_rules", "SysML1.5::BlockDefinition"),
            ("BPMN_creation_rules", "BPMN2.0::Business Process"),
            ("Archimate_creation_rules", "ArchiMate3::Technology"),
        ];
        foreach (var (prompt, rule) in prompts)
        {
            var result = await server.Client.GetPromptAsync(prompt);
            // Each creation-rule prompt must return exactly one message whose text contains the
            // given rule name.
            Assert.Contains(rule, Assert.IsType<TextContentBlock>(Assert.Single(result.Messages).Content).Text);
        }
    }
}
