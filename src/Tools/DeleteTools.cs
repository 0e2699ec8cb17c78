/*
 * Sends deletions of model items and of tagged values. Both methods forward a targets array under
 * the same key to the same Model.Delete command; only the declared entry type differs, TypeInfo
 * for items and TagTypeInfo for tagged values, so the two tools differ only in what each entry
 * looks like once serialized.
 */
using MCP3.Types;
using MCP3.Util;
using ModelContextProtocol.Protocol;
using ModelContextProtocol.Server;
using System.ComponentModel;

namespace MCP3.Tools;

// Delete tools
[McpServerToolType, Description("Delete items from the model in a running Enterprise Architect (EA) application")]
internal class DeleteTools
{
    [McpServerTool(Name = "delete_from_model", Title = "Delete specified item"),
        Description("Delete specified items from current model. It may be necessary to reload diagrams which contains the target items.")]
    public static CallToolResult DeleteFromModel(
        [Description("targets")] TypeInfo[] targets)
    {
        JsonInfo param = new();
        param.Add("targets", targets);

        return ToolResponse.Execute("Model.Delete", param);
    }

    [McpServerTool(Name = "delete_taggedvalue_from_model", Title = "Delete specified tagged values"),
        Description("Delete specified tagged values from specified item.")]
    public static CallToolResult DeleteTagFromModel(
        [Description("targets")] TagTypeInfo[] targets)
    {
        JsonInfo param = new();
        param.Add("targets", targets);

        return ToolResponse.Execute("Model.Delete", param);
    }
}
