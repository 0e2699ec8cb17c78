/*
 * Places one element on a diagram by its left and top coordinates. A Width or Height of 0 keeps
 * the default size, so a placement with only elementID, left and top sets the position alone; all
 * fields are plain ints with no range check here.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace MCP3.Types;

internal class ElementPlacement
{
    [JsonPropertyName("elementID")]
    [Description("The ID of the element to place.")]
    public int ElementID { get; set; }

    [JsonPropertyName("left")]
    [Description("The left position of the element in the diagram.")]
    public int Left { get; set; }

    [JsonPropertyName("top")]
    [Description("The top position of the element in the diagram.")]
    public int Top { get; set; }

    [JsonPropertyName("width")]
    [Description("The width of the element. 0 keeps the default size.")]
    public int Width { get; set; }

    [JsonPropertyName("height")]
    [Description("The height of the element. 0 keeps the default size.")]
    public int Height { get; set; }
}
