/*
 * Names one item to delete by kind and ID, sent as {"type":"Element","id":3} in a delete command.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace MCP3.Types;

internal class TypeInfo
{
    [JsonPropertyName("type")]
    [Description("The type of the item to delete.")]
    public TargetType Type { get; set; }

    [JsonPropertyName("id")]
    [Description("The ID of the item to delete.")]
    public int Id { get; set; }
}
