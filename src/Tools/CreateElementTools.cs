/*
 * Forwards element-level edits from MCP tool calls: creating or updating elements, their
 * operations and attributes, cloning, and loading linked documents. Each method fills a fresh
 * JsonInfo with its arguments under fixed keys and returns the CallToolResult from
 * ToolResponse.Execute for a dotted command name. The operation and attribute calls carry one
 * owning elementID beside an array, so every item in one call belongs to the same element.
 */
using MCP3.Types;
using MCP3.Util;
using ModelContextProtocol.Protocol;
using ModelContextProtocol.Server;
using System.ComponentModel;

namespace MCP3.Tools;

// Create tools
[McpServerToolType, Description("Create and modify elements to a running Enterprise Architect (EA) application")]
internal class CreateElementTools
{
    [McpServerTool(Name = "create_or_update_elements", Title = "Create or update elements"),
        Description("Create new elements in a specified package or element, or update existing elements.")]
    public static CallToolResult CreateElement(
        [Description("Target element information. When creating a new element, the elementID must be 0. When updating an existing element, the elementID must not be 0.")] Element[] elementInfo)
    {
        JsonInfo param = new();
        // Zero versus non-zero elementID picks create or update for each array entry; the array is
        // forwarded as given, without that check.
        param.Add("elementInfo", elementInfo);

        return ToolResponse.Execute("Element.Create", param);
    }

    [McpServerTool(Name = "create_or_update_operations", Title = "Create or update operations"),
        Description("Create new operations (method, function) to specified element, or update existing operations.")]
    public static CallToolResult CreateOperation(
        [Description("ElementID of the element to add or modify operations")] int elementID,
        [Description("Target operation information")] Operation[] operationInfo)
    {
        JsonInfo param = new();
        param.Add("elementID", elementID);
        // The owner ID and the operation array travel as separate keys, so no Operation entry has
        // to repeat which element it belongs to.
        param.Add("operationInfo", operationInfo);

        return ToolResponse.Execute("Element.CreateOperation", param);
    }

    [McpServerTool(Name = "create_or_update_attributes", Title = "Create or update attributes"),
        Description("Create new attributes to specified element, or update existing attributes.")]
    public static CallToolResult CreateAttribute(
        [Description("ElementID of the element to add or modify attributes")] int elementID,
        [Description("Target attribute information")] ElementAttribute[] attributeInfo)
    {
        JsonInfo param = new();
        param.Add("elementID", elementID);
        param.Add("attributeInfo", attributeInfo);

        return ToolResponse.Execute("Element.CreateAttribute", param);
    }

    [McpServerTool(Name = "clone_elements", Title = "Clone elements"),
        Description("Clone (copy) elements into the same parent package. Return the cloned elements' information when successful.")]
    public static CallToolResult CloneElement(
        [Description("Target elementID")] int[] elementIDs)
    {
        JsonInfo param = new();
        // Only the IDs are sent; no destination package is passed with them.
        param.Add("elementIDs", elementIDs);

        return ToolResponse.Execute("Element.Clone", param);
    }

    [McpServerTool(Name = "import_element_linked_documents", Title = "Import the linked document files for elements"),
        Description("Import the linked document (embedded document, attached document or supplement document) to the specified elements from the local path. The file format is RTF (Rich Text Format). Ensure that the path and all the files exist before calling this tool. The file name for each element must be the element ID with the .rtf extension.")]
    public static CallToolResult ImportLinkedDocumentByElementID(
        [Description("ElementID of the target element")] int[] elementIDs,
        [Description("Local full path to import the linked document files")] string pathToImport)
    {
        JsonInfo param = new();
        param.Add("elementIDs", elementIDs);
        // Backslashes become forward slashes before sending, so C:\docs\rtf is passed as
        // C:/docs/rtf. A null path would make Replace throw before any command is issued.
        param.Add("pathToImport", pathToImport.Replace(@"\", "/"));

        return ToolResponse.Execute("Element.SetLinkedDocument", param);
    }
}
