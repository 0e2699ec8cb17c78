/*
 * Names one tagged value to delete: the kind of item that owns it, that item's ID and the tag's
 * name, which defaults to empty.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace MCP3.Types;

internal class TagTypeInfo
{
    [JsonPropertyName("type")]
    [Description("The type of the tagged value to delete.")]
    public TargetTagType Type { get; set; }

    [JsonPropertyName("id")]
    [Description("The ID of the item that owns the tagged value.")]
    public int Id { get; set; }

    [JsonPropertyName("tagName")]
    [Description("The name of the tagged value to delete.")]
    public string TagName { get; set; } = "";
}
