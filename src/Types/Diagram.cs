/*
 * Carries one diagram's fields under camel-case JSON names, with the Description texts telling a
 * caller what each field means. Ints left out stay 0, so an omitted DiagramID asks for a new
 * diagram and an omitted ParentElementID leaves it unnested; strings default to empty rather than
 * null.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace MCP3.Types;

internal class Diagram
{
    [JsonPropertyName("diagramID")]
    [Description("The ID of the diagram. Must be 0 to create a new diagram.")]
    public int DiagramID { get; set; }

    [JsonPropertyName("packageID")]
    [Description("The ID of the package that holds the diagram.")]
    public int PackageID { get; set; }

    [JsonPropertyName("parentElementID")]
    [Description("The ID of the parent element. 0 when the diagram is not nested in an element.")]
    public int ParentElementID { get; set; }

    [JsonPropertyName("name")]
    [Description("The name of the diagram.")]
    public string Name { get; set; } = "";

    [JsonPropertyName("type")]
    [Description("The type of the diagram as Enterprise Architect names it (e.g., 'Logical').")]
    public string Type { get; set; } = "";

    [JsonPropertyName("notes")]
    [Description("The notes of the diagram.")]
    public string Notes { get; set; } = "";
}
