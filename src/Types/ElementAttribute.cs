/*
 * Carries one attribute of an element under camel-case JSON names, and an AttributeID of 0 marks a
 * new one. Name, Type and Notes start as empty strings rather than null, and an omitted Scope
 * takes its enum's default value.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace MCP3.Types;

internal class ElementAttribute
{
    [JsonPropertyName("attributeID")]
    [Description("The ID of the attribute. Must be 0 to create a new attribute.")]
    public int AttributeID { get; set; }

    [JsonPropertyName("name")]
    [Description("The name of the attribute.")]
    public string Name { get; set; } = "";

    [JsonPropertyName("type")]
    [Description("The type of the attribute.")]
    public string Type { get; set; } = "";

    [JsonPropertyName("scope")]
    [Description("The scope of the attribute.")]
    public Scope Scope { get; set; }

    [JsonPropertyName("notes")]
    [Description("The notes of the attribute.")]
    public string Notes { get; set; } = "";
}
