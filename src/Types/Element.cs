/*
 * Carries one element's fields for creating or updating it, and an ElementID of 0 makes a new
 * element. Values left out keep their defaults: 0 for IDs, empty strings for text and null for
 * BackgroundColor. For example, an element sent with only packageID 2, name, type, stereotype and
 * colour goes to Enterprise Architect with parentElementID 0 and notes "", as JobTests.Elements
 * checks.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace MCP3.Types;

internal class Element
{
    [JsonPropertyName("elementID")]
    [Description("The ID of the element. Must be 0 to create a new element.")]
    public int ElementID { get; set; }

    [JsonPropertyName("packageID")]
    [Description("The ID of the package that holds the element.")]
    public int PackageID { get; set; }

    [JsonPropertyName("parentElementID")]
    [Description("The ID of the parent element. 0 when the element is not nested in an element.")]
    public int ParentElementID { get; set; }

    [JsonPropertyName("name")]
    [Description("The name of the element.")]
    public string Name { get; set; } = "";

    [JsonPropertyName("type")]
    [Description("The type of the element as Enterprise Architect names it (e.g., 'Class', 'Requirement').")]
    public string Type { get; set; } = "";

    [JsonPropertyName("stereotype")]
    [Description("The stereotype of the element (e.g., 'SysML1.5::block').")]
    public string Stereotype { get; set; } = "";

    [JsonPropertyName("notes")]
    [Description("The notes of the element.")]
    public string Notes { get; set; } = "";

    [JsonPropertyName("backgroundColor")]
    [Description("The background colour of the element.")]
    public Color? BackgroundColor { get; set; }
}
