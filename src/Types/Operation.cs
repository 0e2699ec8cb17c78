/*
 * Carries one operation of an element, with its return type, scope, notes and parameters in order.
 * An OperationID of 0 marks a new operation; Parameters starts as an empty array, so an operation
 * sent without parameters serializes as "parameters":[] rather than null.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace MCP3.Types;

internal class Operation
{
    [JsonPropertyName("operationID")]
    [Description("The ID of the operation. Must be 0 to create a new operation.")]
    public int OperationID { get; set; }

    [JsonPropertyName("name")]
    [Description("The name of the operation.")]
    public string Name { get; set; } = "";

    [JsonPropertyName("returnType")]
    [Description("The return type of the operation.")]
    public string ReturnType { get; set; } = "";

    [JsonPropertyName("scope")]
    [Description("The scope of the operation.")]
    public Scope Scope { get; set; }

    [JsonPropertyName("notes")]
    [Description("The notes of the operation.")]
    public string Notes { get; set; } = "";

    [JsonPropertyName("parameters")]
    [Description("The parameters of the operation.")]
    public Parameter[] Parameters { get; set; } = [];
}
