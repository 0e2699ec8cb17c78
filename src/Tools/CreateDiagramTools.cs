/*
 * Turns diagram-editing tool calls from an MCP client into named commands. Every method copies its
 * arguments into a new JsonInfo under fixed keys, passes that bag with a dotted command name to
 * ToolResponse.Execute, and returns whatever CallToolResult it produces. No state is shared
 * between calls, and this class imposes no call order. The key strings and command names are the
 * contract with the receiving side and must match it exactly.
 */
using MCP3.Types;
using MCP3.Util;
using ModelContextProtocol.Protocol;
using ModelContextProtocol.Server;
using System.ComponentModel;

namespace MCP3.Tools;

// Create tools
[McpServerToolType, Description("Create and modify diagrams to a running Enterprise Architect (EA) application")]
internal class CreateDiagramTools
{
    [McpServerTool(Name = "create_or_update_diagram", Title = "Create or update a diagram"),
        Description("Create a new diagram in a specified package or element, or update an existing diagram.")]
    public static CallToolResult CreateDiagram(
        [Description("Target diagram information. When creating a new diagram, the diagramID must be 0. When updating an existing diagram, the diagramID must not be 0.")] Diagram[] diagramInfo)
    {
        JsonInfo param = new();
        // The whole Diagram array goes under one key, so one call can create some diagrams and
        // update others; the zero-or-not diagramID rule from the description is not checked here,
        // only forwarded.
        param.Add("diagramInfo", diagramInfo);

        return ToolResponse.Execute("Diagram.Create", param);
    }

    [McpServerTool(Name = "place_elements_on_diagram", Title = "Place existing elements on a diagram"),
        Description("Place existing elements on the specified diagram. After placement, the target diagram will be automatically reloaded, so do not call the reload_diagrams tool after placement.")]
    public static CallToolResult PlaceElement(
        [Description("DiagramID to place the new element")] int diagramID,
        [Description("Target elements and their position")] ElementPlacement[] elementPlacements)
    {
        JsonInfo param = new();
        param.Add("diagramID", diagramID);
        param.Add("elementPlacements", elementPlacements);

        return ToolResponse.Execute("Diagram.PlaceElement", param);
    }

    [McpServerTool(Name = "remove_elements_from_diagram", Title = "Remove elements from a diagram"),
        Description("Remove the specified elements from the specified diagram. After removing, the target diagram will be automatically reloaded, so do not call the reload_diagrams tool after removing.")]
    public static CallToolResult RemoveFromDiagram(
       [Description("diagramID")] int diagramID,
       [Description("elementIDs")] int[] elementIDs)
    {
        JsonInfo param = new();
        param.Add("diagramID", diagramID);
        param.Add("elementIDs", elementIDs);

        return ToolResponse.Execute("Diagram.RemoveElement", param);
    }

    [McpServerTool(Name = "change_connector_visibility", Title = "Change connector visibility in a diagram"),
        Description("Change connector visibility in a diagram.")]
    public static CallToolResult ChangeConnectorVisibility(
       [Description("target DiagramID")] int diagramID,
       [Description("target ConnectorIDs")] int[] connectorIDs,
       [Description("If true, show the connectors in the diagram. If false, hide the connectors in the diagram")] bool showHide)
    {
        JsonInfo param = new();
        param.Add("diagramID", diagramID);
        param.Add("connectorIDs", connectorIDs);
        // showHide is one flag for the whole array: true shows every listed connector and false
        // hides every one, so showing some connectors while hiding others takes two calls.
        param.Add("showHide", showHide);

        return ToolResponse.Execute("Diagram.ChangeConnectorsVisibility", param);
    }

    [McpServerTool(Name = "layout_connectors", Title = "Layout connectors manually in a diagram"),
        Description("Layout connectors manually in a diagram.")]
    public static CallToolResult SetBendingPoints(
        [Description("DiagramID to layout")] int diagramID,
        [Description("connector path and routing style")] ConnectorPresentation[] presentation)
    {
        JsonInfo param = new();
        param.Add("diagramID", diagramID);
        // The array is sent under layoutInfo, not under the parameter's own name presentation, so
        // renaming this key to match the parameter would change what the receiving command reads.
        param.Add("layoutInfo", presentation);

        return ToolResponse.Execute("Diagram.SetBendingPoints", param);
    }
}
