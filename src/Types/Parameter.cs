/*
 * One named, typed parameter of an Operation, listed in order in Operation.Parameters; both
 * strings default to empty.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace MCP3.Types;

internal class Parameter
{
    [JsonPropertyName("name")]
    [Description("The name of the parameter.")]
    public string Name { get; set; } = "";

    [JsonPropertyName("type")]
    [Description("The type of the parameter.")]
    public string Type { get; set; } = "";
}
