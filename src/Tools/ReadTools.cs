/*
 * Answers queries and UI actions from an MCP client: current and opened diagrams, details of
 * diagrams, elements, connectors and packages, searches by name, and opening, reloading or
 * selecting items in the application window. Every method builds a fresh JsonInfo from its
 * arguments, or passes null when it has none, and returns the CallToolResult of
 * ToolResponse.Execute for a dotted command name. The methods share no state; IDs returned by one
 * tool, such as a diagramID, are what the others take.
 */
using MCP3.Types;
using MCP3.Util;
using ModelContextProtocol.Protocol;
using ModelContextProtocol.Server;
using System.ComponentModel;

namespace MCP3.Tools;

// Read tools
[McpServerToolType, Description("Get information from a running Enterprise Architect (EA) application")]
internal class ReadTools
{
    [McpServerTool(Name = "get_current_diagram", Title = "Get current diagram"),
        Description("Get the currently active (opened) diagram in Enterprise Architect.")]
    public static CallToolResult GetCurrentDiagram()
    {
        // Commands with no input get null instead of an empty JsonInfo.
        return ToolResponse.Execute("UI.CurrentDiagram", null);
    }

    [McpServerTool(Name = "get_diagrams_information", Title = "Get detail information for diagrams"),
        Description("Get diagrams' detailed information, including elements and connectors shown in the diagram.")]
    public static CallToolResult GetDiagramByDiagramID(
        [Description("DiagramID of the target diagrams")] int[] diagramIDs)
    {
        JsonInfo param = new();
        // IDs are sent as one array, so several diagrams are fetched in one round trip; an empty
        // array is forwarded as is.
        param.Add("diagramIDs", diagramIDs);

        return ToolResponse.Execute("Diagram.Get", param);
    }

    [McpServerTool(Name = "get_opened_diagrams", Title = "Get all opened diagrams"),
        Description("Get all opened diagrams in Enterprise Architect.")]
    public static CallToolResult GetOpenedDiagrams()
    {
        // Returns every opened diagram, whereas get_current_diagram returns just the active one;
        // both send no parameters.
        return ToolResponse.Execute("UI.OpenedDiagrams", null);
    }

    [McpServerTool(Name = "open_diagrams", Title = "Open diagrams"),
        Description("Open the specified diagrams in Enterprise Architect.")]
    public static CallToolResult OpenDiagramByDiagramID(
        [Description("DiagramID of the target diagrams")] int[] diagramIDs)
    {
        JsonInfo param = new();
        // Uses the same diagramIDs key as the get and reload tools, so the same array can be
        // passed to all three.
        param.Add("diagramIDs", diagramIDs);

        return ToolResponse.Execute("Diagram.Open", param);
    }

    [McpServerTool(Name = "get_diagram_image", Title = "Get a diagram image as PNG format"),
        Description("Get a PNG image of a specified diagram. Run this tool only when there is an explicit instruction to get an image.")]
    public static CallToolResult GetImageByDiagramID(
        [Description("DiagramID of the target diagram")] int diagramID)
    {
        JsonInfo param = new();
        // Only a single diagramID is accepted here, unlike the array-based diagram tools, so each
        // image needs its own call.
        param.Add("diagramID", diagramID);

        return ToolResponse.Execute("Diagram.GetImage", param);
    }

    [McpServerTool(Name = "reload_diagrams", Title = "Reload diagrams"),
        Description("Reload (refresh) the specified diagrams in Enterprise Architect. Use this tool when modified result such as added elements are not shown in the diagrams.")]
    public static CallToolResult ReloadDiagramByDiagramID(
        [Description("DiagramID of the target diagrams")] int[] diagramIDs)
    {
        JsonInfo param = new();
        param.Add("diagramIDs", diagramIDs);

        // Reload is its own tool; the edit tools' descriptions tell the client when it is or is
        // not needed after them.
        return ToolResponse.Execute("Diagram.Reload", param);
    }

    [McpServerTool(Name = "get_elements_information", Title = "Get detail information for elements"),
        Description("Get elements' detailed information, including its operations (methods), attributes, child elements, and child diagrams.")]
    public static CallToolResult GetElementByElementID(
        [Description("ElementID of the target element")] int[] elementIDs)
    {
        JsonInfo param = new();
        param.Add("elementIDs", elementIDs);

        return ToolResponse.Execute("Element.Get", param);
    }

    [McpServerTool(Name = "export_element_linked_documents", Title = "Export the linked document files for elements"),
        Description("Export the linked document (embedded document, attached document or supplement document) of the specified elements to the local path. The file format is RTF (Rich Text Format). Ensure that the path exists before calling this tool. The file name will be the element ID with the .rtf extension. No files are generated if elements have no linked document. If a file with the same name already exists, it is overwritten.")]
    public static CallToolResult ExportLinkedDocumentByElementID(
        [Description("ElementID of the target element")] int[] elementIDs,
        [Description("Local full path to export the linked document files")] string pathToExport)
    {
        JsonInfo param = new();
        param.Add("elementIDs", elementIDs);
        // Backslashes are turned into forward slashes, so D:\out\docs is sent as D:/out/docs. A
        // null path would make Replace throw before the command runs.
        param.Add("pathToExport", pathToExport.Replace(@"\", "/"));

        return ToolResponse.Execute("Element.GetLinkedDocument", param);
    }

    [McpServerTool(Name = "select_element_in_browser", Title = "Select an element in the Browser window"),
        Description("Select an element specified by an elementID in the Browser window of Enterprise Architect.")]
    public static CallToolResult SelectElementByElementID(
        [Description("ElementID of the target element")] int elementID)
    {
        JsonInfo param = new();
        param.Add("elementID", elementID);

        // Selection in the browser tree needs only the element; the diagram variant below also
        // needs a diagramID.
        return ToolResponse.Execute("Element.SelectInTree", param);
    }

    [McpServerTool(Name = "select_element_in_diagram", Title = "Select an element in a diagram"),
        Description("Select an element specified by an elementID in a diagram specified by a diagramID. The target diagram will open if it is not already open.")]
    public static CallToolResult SelectElementInDiagram(
        [Description("ElementID of the target element")] int elementID,
        [Description("DiagramID of the target diagram")] int diagramID)
    {
        JsonInfo param = new();
        param.Add("elementID", elementID);
        param.Add("diagramID", diagramID);

        // Sent as a Diagram command carrying both IDs; neither is checked against the other here.
        return ToolResponse.Execute("Diagram.SelectElement", param);
    }

    [McpServerTool(Name = "find_element_in_diagrams", Title = "Find all diagrams for an element"),
        Description("Find diagrams in which the specified element is used.")]
    public static CallToolResult FindDiagramsByElementID(
        [Description("ElementID of the target element")] int elementID)
    {
        JsonInfo param = new();
        param.Add("elementID", elementID);

        // Takes one elementID, the reverse direction of get_diagrams_information, which goes from
        // a diagram to the elements on it.
        return ToolResponse.Execute("Element.FindInDiagram", param);
    }

    [McpServerTool(Name = "find_elements", Title = "Find all elements by name, type and stereotype"),
        Description("Find elements from the entire the model by name, type and/or stereotype. Each condition is optional and omitted conditions are not used, but at least one condition is required. Specified conditions are combined with AND. Wildcard characters (such as * ? % _) are not supported and are treated as literal characters. Use exactMatch=false for a partial match of the name.")]
    public static CallToolResult FindElements(
        [Description("Element name (omit to search without the name)")] string? name = null,
        [Description("Element type, the same value as the type in the element information (e.g., 'Class', 'Requirement'). Case-insensitive, exact match. Omit to search without the type")] string? type = null,
        [Description("Stereotype name (e.g., 'block', 'SysML1.5::block'). Case-insensitive, exact match. Omit to search without the stereotype")] string? stereotype = null,
        [Description("Set to true if the names of the elements are exactly the same. Applies only to the name.")] bool exactMatch = true)
    {
        // All four keys are added even when a condition is null, so an omitted condition reaches
        // the command as a null entry under its key; nothing here enforces the
        // at-least-one-condition rule.
        JsonInfo param = new();
        param.Add("name", name);
        param.Add("type", type);
        param.Add("stereotype", stereotype);
        // exactMatch defaults to true and applies only to name; for example, name Order with
        // exactMatch false is meant to match PurchaseOrder as well.
        param.Add("exactMatch", exactMatch);

        // The type and stereotype filters go through the same command as the name search, despite
        // the command's name.
        return ToolResponse.Execute("Model.FindElementsByName", param);
    }

    [McpServerTool(Name = "get_connectors_information", Title = "Get detail information for connectors"),
        Description("Get connectors' detailed information, including its Tagged Values.")]
    public static CallToolResult GetConnectorByConnectorID(
        [Description("ConnectorID of the target connector")] int[] connectorIDs)
    {
        JsonInfo param = new();
        param.Add("connectorIDs", connectorIDs);

        return ToolResponse.Execute("Connector.Get", param);
    }

    [McpServerTool(Name = "get_packages_information", Title = "Get information for packages"),
        Description("Get packages specified by packageID.")]
    public static CallToolResult GetPackageByPackageID(
        [Description("PackageID of the target package")] int[] packageIDs)
    {
        JsonInfo param = new();
        param.Add("packageIDs", packageIDs);

        // Package details come from an ID array, just as for elements and connectors;
        // find_packages_by_name or get_root_packages supply the IDs.
        return ToolResponse.Execute("Package.Get", param);
    }

    [McpServerTool(Name = "get_root_packages", Title = "Get the root packages"),
       Description("Get the root (top-level) packages of the current model. Usually there is only 1 root package.")]
    public static CallToolResult GetRootPackages()
    {
        return ToolResponse.Execute("Model.GetRootPackages", null);
    }
    [McpServerTool(Name = "find_packages_by_name", Title = "Find all packages by name"),
        Description("Find packages by name from the entire the model. Wildcard characters (such as * ? % _) are not supported and are treated as literal characters. Use exactMatch=false for a partial match.")]
    public static CallToolResult FindPackagesByName(
        [Description("Package name")] string name,
        [Description("Set to true if the names of the packages are exactly the same.")] bool exactMatch = true)
    {
        JsonInfo param = new();
        // Unlike find_elements, name is required here and there is no type or stereotype filter;
        // exactMatch again defaults to true.
        param.Add("name", name);
        param.Add("exactMatch", exactMatch);

        return ToolResponse.Execute("Model.FindPackagesByName", param);
    }

    [McpServerTool(Name = "get_current_selected", Title = "Get current selected item (elements, connector, etc.)"),
        Description("Get current selected item(s) in the active window.")]
    public static CallToolResult GetCurrent()
    {
        // As with the other parameterless UI queries, the result depends on what is selected in
        // the active window at call time, not on any argument.
        return ToolResponse.Execute("UI.GetCurrent", null);
    }

}
