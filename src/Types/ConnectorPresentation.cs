/*
 * Describes how one connector is drawn in a diagram: its routing style and ordered bend points,
 * with Path empty rather than null when no points are given.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace MCP3.Types;

internal class ConnectorPresentation
{
    [JsonPropertyName("connectorID")]
    [Description("The ID of the connector to layout.")]
    public int ConnectorID { get; set; }

    [JsonPropertyName("style")]
    [Description("The routing style of the connector.")]
    public ConnectorStyle Style { get; set; }

    [JsonPropertyName("path")]
    [Description("The bending points of the connector in order.")]
    public Point[] Path { get; set; } = [];
}
