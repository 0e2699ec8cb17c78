/*
 * Declares two scope choices: the current diagram or the entire model.
 */
namespace MCP3.Types
{
    internal enum ColorScope
    {
        CurrentDiagram,
        EntireModel
    }
}
