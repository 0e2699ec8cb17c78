/*
 * Sends one command to Enterprise Architect and wraps its raw answer as a tool result.
 */
using ModelContextProtocol.Protocol;

namespace MCP3.Util;

internal class ToolResponse
{
    public static CallToolResult Execute(string command, JsonInfo? param)
    {
        return Tools.Tools.CreateResponse(SendCommand.Send(command, param));
    }
}
