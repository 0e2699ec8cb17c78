/*
 * One bend point of a connector, in diagram coordinates; ConnectorPresentation.Path holds these in
 * order, such as {"x":10,"y":20}.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace MCP3.Types;

internal class Point
{
    [JsonPropertyName("x")]
    [Description("The x coordinate of the point in the diagram.")]
    public int X { get; set; }

    [JsonPropertyName("y")]
    [Description("The y coordinate of the point in the diagram.")]
    public int Y { get; set; }
}
