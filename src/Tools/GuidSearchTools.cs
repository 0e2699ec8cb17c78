/*
 * Exposes one MCP tool that looks up model objects by Guid, passing the array of Guid strings
 * under the guid key to the Model.FindByGuid command and returning its CallToolResult unchanged.
 */
using MCP3.Types;
using MCP3.Util;
using ModelContextProtocol.Protocol;
using ModelContextProtocol.Server;
using System.ComponentModel;

namespace MCP3.Tools;

// Read tools
[McpServerToolType, Description("Find objects by Guid in a running Enterprise Architect (EA) application")]
internal class GuidSearchTools
{
    [McpServerTool(Name = "guid_search", Title = "Find object by Guid"),
        Description("Find an object by Guid. The target object types are Package, Diagram, Element, Connector, Attribute and Operation.")]
    public static CallToolResult GuidSearch(
        [Description("Target Guid")] string[] guid)
    {
        JsonInfo param = new();
        param.Add("guid", guid);

        return ToolResponse.Execute("Model.FindByGuid", param);
    }
}
