/*
 * Forwards package and baseline commands from MCP tool calls. Each method puts its arguments into
 * a new JsonInfo and returns the result of ToolResponse.Execute for its command name. Creating a
 * baseline and applying it are separate calls: the baseline ID returned by the first is what the
 * second expects, together with the same packageID.
 */
using MCP3.Types;
using MCP3.Util;
using ModelContextProtocol.Protocol;
using ModelContextProtocol.Server;
using System.ComponentModel;

namespace MCP3.Tools;

// Create tools
[McpServerToolType, Description("Create and modify packages and baselines in a running Enterprise Architect (EA) application")]
internal class CreatePackageTools
{
    [McpServerTool(Name = "create_or_update_package", Title = "Create or update a package"),
        Description("Create a new package under specified package, or update an existing package.")]
    public static CallToolResult CreatePackage(
        [Description("Target package information. When creating a new package, the packageID must be 0. When updating an existing package, the packageID must not be 0.")] Package[] packageInfo)
    {
        JsonInfo param = new();
        // As with the other create-or-update tools, one array can mix new entries with packageID 0
        // and updates with a non-zero packageID.
        param.Add("packageInfo", packageInfo);

        return ToolResponse.Execute("Package.Create", param);
    }

    [McpServerTool(Name = "clone_package", Title = "Clone a package"),
        Description("Clone (full copy) a package into the same parent package. Return the cloned package information when successful.")]
    public static CallToolResult ClonePackage(
        [Description("Target packageId.")] int packageID)
    {
        JsonInfo param = new();
        param.Add("packageID", packageID);

        return ToolResponse.Execute("Package.Clone", param);
    }

    [McpServerTool(Name = "create_baseline", Title = "Create a baseline"),
        Description("Create a baseline (backup) for this package. Return the baseline ID when successful.")]
    public static CallToolResult CreateBaseline(
        [Description("Target packageId")] int packageID)
    {
        JsonInfo param = new();
        param.Add("packageID", packageID);

        return ToolResponse.Execute("Package.CreateBaseline", param);
    }

    [McpServerTool(Name = "apply_baseline", Title = "Apply a baseline"),
        Description("Apply an existing baseline (backup) for this package. This tool is useful to revert changes for this package. You do not need to call the reload_diagrams tool after using this tool.")]
    public static CallToolResult ApplyBaseline(
        [Description("Target packageId")] int packageID,
        [Description("Target the baseline ID")] string baselineID)
    {
        JsonInfo param = new();
        param.Add("packageID", packageID);
        // The baseline ID is a string while package IDs are ints, so it is forwarded exactly as
        // the client supplied it.
        param.Add("baselineID", baselineID);

        return ToolResponse.Execute("Package.ApplyBaseline", param);
    }
}
