/*
 * Exposes Enterprise Architect queries and UI actions as MCP tools, and every tool takes the same
 * path. A tool method packs its arguments into a JsonInfo under fixed key names and hands that,
 * with a dotted command name, to SendCommand.Send. The string that comes back goes to
 * CreateResponse, the one place that turns a reply into a CallToolResult. CreateResponse reads a
 * leading marker to tell an error or a PNG image from plain text. The tools keep no state of their
 * own between calls.
 */
using MCP3.Util;
using ModelContextProtocol.Protocol;
using ModelContextProtocol.Server;
using System.ComponentModel;
using System.Text;
using ModelContextProtocol;

namespace MCP3.Tools
{
    /// <summary>
    /// Clients call each tool by the Name in its attribute. The SDK sends the Description strings
    /// to clients as documentation for the tool and each parameter, so editing them changes how a
    /// model chooses and fills in a tool.
    /// </summary>
    [McpServerToolType, Description("Get information from a running Enterprise Architect (EA) application")]
    class Tools
    {
        [McpServerTool(Name = "get_current_diagram", Title = "Get current diagram"), Description("Get the currently active (opened) diagram in Enterprise Architect.")]
        public static CallToolResult GetCurrentDiagram()
        {
            // Commands that take no arguments send null rather than an empty JsonInfo.
            var result = SendCommand.Send("UI.CurrentDiagram", null);
            return CreateResponse(result);
        }

        [McpServerTool(Name = "get_diagrams_information", Title = "Get detail information for diagrams"), Description("Get diagrams' detailed information, including elements and connectors shown in the diagram.")]
        public static CallToolResult GetDiagramByDiagramID([Description("DiagramID of the target diagrams")] int[] diagramIDs)
        {
            var json = new JsonInfo();
            // The key names added here have to match what the receiving side reads for this
            // command. The ID array is sent as given, so an empty array goes out unchanged and is
            // not rejected here.
            json.Add("diagramIDs", diagramIDs);
            var result = SendCommand.Send("Diagram.Get", json);
            return CreateResponse(result);
        }

        [McpServerTool(Name = "get_opened_diagrams", Title = "Get all opened diagrams"), Description("Get all opened diagrams in Enterprise Architect.")]
        public static CallToolResult GetOpenedDiagrams()
        {
            var result = SendCommand.Send("UI.OpenedDiagrams", null);
            return CreateResponse(result);
        }

        [McpServerTool(Name = "open_diagrams", Title = "Open diagrams"), Description("Open the specified diagrams in Enterprise Architect.")]
        public static CallToolResult OpenDiagramByDiagramID([Description("DiagramID of the target diagrams")] int[] diagramIDs)
        {
            var json = new JsonInfo();
            json.Add("diagramIDs", diagramIDs);
            // Opening uses the same diagramIDs key and payload shape as Diagram.Get; only the
            // command name differs.
            var result = SendCommand.Send("Diagram.Open", json);
            return CreateResponse(result);
        }

        [McpServerTool(Name = "get_diagram_image", Title = "Get a diagram image as PNG format"), Description("Get a PNG image of a specified diagram. Run this tool only when there is an explicit instruction to get an image.")]
        public static CallToolResult GetImageByDiagramID([Description("DiagramID of the target diagram")] int diagramID)
        {
            var json = new JsonInfo();
            json.Add("diagramID", diagramID);
            // Unlike the diagram tools around it, this one takes a single ID. A reply starting
            // with "[image]" becomes PNG content in CreateResponse, and any other reply comes back
            // as text or as an error.
            var result = SendCommand.Send("Diagram.GetImage", json);
            return CreateResponse(result);
        }

        [McpServerTool(Name = "reload_diagrams", Title = "Reload diagrams"), Description("Reload (refresh) the specified diagrams in Enterprise Architect. Use this tool when modified result such as added elements are not shown in the diagrams.")]
        public static CallToolResult ReloadDiagramByDiagramID([Description("DiagramID of the target diagrams")] int[] diagramIDs)
        {
            var json = new JsonInfo();
            json.Add("diagramIDs", diagramIDs);
            // The payload is the same as for opening diagrams; the command name alone selects the
            // reload.
            var result = SendCommand.Send("Diagram.Reload", json);
            return CreateResponse(result);
        }

        [McpServerTool(Name = "get_elements_information", Title = "Get detail information for elements"), Description("Get elements' detailed information, including its operations (methods), attributes, child elements, and child diagrams.")]
        public static CallToolResult GetElementByElementID([Description("ElementID of the target element")] int[] elementIDs)
        {
            var json = new JsonInfo();
            json.Add("elementIDs", elementIDs);
            var result = SendCommand.Send("Element.Get", json);
            return CreateResponse(result);
        }

        [McpServerTool(Name = "export_element_linked_documents", Title = "Export the linked document files for elements"), Description("Export the linked document (embedded document, attached document or supplement document) of the specified elements to the local path. The file format is RTF (Rich Text Format). Ensure that the path exists before calling this tool. The file name will be the element ID with the .rtf extension. No files are generated if elements have no linked document. If a file with the same name already exists, it is overwritten.")]
        public static CallToolResult GetLinkedDocumentByElementID([Description("ElementID of the target element")] int[] elementIDs, [Description("Local full path to export the linked document files")] string pathToExport)
        {
            var json = new JsonInfo();
            json.Add("elementIDs", elementIDs);
            // Backslashes become forward slashes before sending, so C:\Temp\docs goes out as
            // C:/Temp/docs. A null pathToExport throws at this call, before any command is sent,
            // and this method does not catch that exception.
            json.Add("pathToExport", pathToExport.Replace("\\", "/"));
            var result = SendCommand.Send("Element.GetLinkedDocument", json);
            return CreateResponse(result);
        }

        [McpServerTool(Name = "select_element_in_browser", Title = "Select an element in the Browser window"), Description("Select an element specified by an elementID in the Browser window of Enterprise Architect.")]
        public static CallToolResult SelectElementByElementID([Description("ElementID of the target element")] int elementID)
        {
            var json = new JsonInfo();
            json.Add("elementID", elementID);
            // The tool is named for the Browser window, but the command it sends is
            // Element.SelectInTree.
            var result = SendCommand.Send("Element.SelectInTree", json);
            return CreateResponse(result);
        }

        [McpServerTool(Name = "select_element_in_diagram", Title = "Select an element in a diagram"), Description("Select an element specified by an elementID in a diagram specified by a diagramID. The target diagram will open if it is not already open.")]
        public static CallToolResult SelectElementInDiagram([Description("ElementID of the target element")] int elementID, [Description("DiagramID of the target diagram")] int diagramID)
        {
            var json = new JsonInfo();
            json.Add("elementID", elementID);
            // Both IDs travel in one payload, under separate keys.
            json.Add("diagramID", diagramID);
            var result = SendCommand.Send("Diagram.SelectElement", json);
            return CreateResponse(result);
        }

        [McpServerTool(Name = "find_element_in_diagrams", Title = "Find all diagrams for an element"), Description("Find diagrams in which the specified element is used.")]
        public static CallToolResult FindDiagramsByElementID([Description("ElementID of the target element")] int elementID)
        {
            var json = new JsonInfo();
            json.Add("elementID", elementID);
            // Takes a single elementID, while the get-information tools take arrays.
            var result = SendCommand.Send("Element.FindInDiagram", json);
            return CreateResponse(result);
        }

        [McpServerTool(Name = "find_elements_by_name", Title = "Find all elements by name"), Description("Find elements by name from the entire the model.")]
        public static CallToolResult FindElementsByName([Description("Element name")] string name,
                                                        [Description("Set to true if the names of the elements are exactly the same.")] bool exactMatch = true)
        {
            var json = new JsonInfo();
            json.Add("name", name);
            // exactMatch is true when the caller leaves it out. The flag is only forwarded;
            // whatever handles the command does the matching itself.
            json.Add("exactMatch", exactMatch);
            var result = SendCommand.Send("Model.FindElementsByName", json);
            return CreateResponse(result);
        }

        [McpServerTool(Name = "get_connectors_information", Title = "Get detail information for connectors"), Description("Get connectors' detailed information, including its Tagged Values.")]
        public static CallToolResult GetConnectorByConnectorID([Description("ConnectorID of the target connector")] int[] connectorIDs)
        {
            var json = new JsonInfo();
            json.Add("connectorIDs", connectorIDs);
            // Connector details use the same array-of-IDs pattern as elements and diagrams, keyed
            // as connectorIDs.
            var result = SendCommand.Send("Connector.Get", json);
            return CreateResponse(result);
        }

        [McpServerTool(Name = "get_packages_information", Title = "Get information for packages"), Description("Get packages specified by packageID.")]
        public static CallToolResult GetPackageByPackageID([Description("PackageID of the target package")] int[] packageIDs)
        {
            var json = new JsonInfo();
            json.Add("packageIDs", packageIDs);
            // Packages follow the array-of-IDs pattern, keyed as packageIDs.
            var result = SendCommand.Send("Package.Get", json);
            return CreateResponse(result);
        }

        [McpServerTool(Name = "get_root_packages", Title = "Get the root packages"), Description("Get the root (top-level) packages of the current model. Usually there is only 1 root package.")]
        public static CallToolResult GetRootPackages()
        {
            // Takes no arguments, so null is sent, as for the other parameterless tools.
            var result = SendCommand.Send("Model.GetRootPackages", null);
            return CreateResponse(result);
        }

        [McpServerTool(Name = "find_packages_by_name", Title = "Find all packages by name"), Description("Find packages by name from the entire the model.")]
        public static CallToolResult FindPackagesByName([Description("Package name")] string name,
                                                         [Description("Set to true if the names of the packages are exactly the same.")] bool exactMatch = true)
        {
            var json = new JsonInfo();
            json.Add("name", name);
            json.Add("exactMatch", exactMatch);
            // Builds the same name and exactMatch payload as the element search, but sends a
            // package-search command.
            var result = SendCommand.Send("Model.FindPackagesByName", json);
            return CreateResponse(result);
        }

        [McpServerTool(Name = "get_current_selected", Title = "Get current selected item (elements, connector, etc.)"), Description("Get current selected item(s) in the active window.")]
        public static CallToolResult GetCurrent()
        {
            // The reply format depends on whatever is selected in the active window; this method
            // passes it on untouched.
            var result = SendCommand.Send("UI.GetCurrent", null);
            return CreateResponse(result);
        }

        /// <summary>
        /// Maps the raw reply from SendCommand.Send to a tool result by checking its prefix in
        /// order: "[error]" first, then "[image]", and otherwise the whole string is text. Both
        /// markers are seven characters long, which is why Substring(7) strips exactly the marker;
        /// for example, "[error]not found" yields "not found".
        /// </summary>
        public static CallToolResult CreateResponse(string result)
        {
            var response = new CallToolResult();
            try
            {
                // A null result throws here. The catch block below reports it as an error result
                // holding the exception message, so the exception does not escape this method.
                if (result.StartsWith("[error]"))
                {
                    // IsError marks the call as failed but still carries the message, so the
                    // client reads the reason as tool output.
                    response.IsError = true;
                    response.Content.Add(new TextContentBlock { Text = result.Substring(7) });
                } 
                else if (result.StartsWith("[image]"))
                {
                    // The text after the marker is not decoded. Its characters are stored as UTF-8
                    // bytes under a fixed PNG MIME type, so the image data reaches the client in
                    // whatever form the sender used.
                    response.Content.Add(new ImageContentBlock { Data = Encoding.UTF8.GetBytes(result.Substring(7)).AsMemory(), MimeType = "image/png" });
                }
                else
                {
                    // Any reply without a known marker, including an empty string, is returned
                    // whole as a single text block.
                    response.Content.Add(new TextContentBlock { Text = result });
                }
            }
            catch (Exception e)
            {
                // A failure while building the content becomes an error result, so CreateResponse
                // returns a result instead of throwing.
                response.IsError = true;
                response.Content.Add(new TextContentBlock { Text = e.Message });
            }
            return response;
        }
    }
}
