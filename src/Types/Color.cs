/*
 * Holds a colour request read from or written to JSON: red, green and blue values, a scope and a
 * default flag, with lower-case key names and descriptions for callers.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace MCP3.Types;

internal class Color
{
    /// <summary>
    /// Nothing here enforces the 0 to 255 range.
    /// </summary>
    [JsonPropertyName("red")]
    [Description("The red colour value of the target. The value is between 0 and 255.")]
    public int Red { get; set; }

    [JsonPropertyName("green")]
    [Description("The green colour value of the target. The value is between 0 and 255.")]
    public int Green { get; set; }

    [JsonPropertyName("blue")]
    [Description("The blue colour value of the target. The value is between 0 and 255.")]
    public int Blue { get; set; }

    [JsonPropertyName("scope")]
    [Description("Scope must be CurrentDiagram or EntireModel.")]
    public ColorScope Scope { get; set; }

    /// <summary>
    /// Because this starts as true, a payload that omits "isDefault" counts as default even when it
    /// gives colour values.
    /// </summary>
    [JsonPropertyName("isDefault")]
    [Description("If this value is true, the target colour defaults to the setting specified in the " +
        "Enterprise Architect options. This value must be false when the Red, Green, and Blue properties are defined.")]
    public bool IsDefault { get; set; } = true;
}
