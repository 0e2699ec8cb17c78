/*
 * Sends one command per call over a fresh connection to the local pipe and returns all text that
 * arrives until the other end closes; a connection not made within 5000 ms yields an
 * "[error]"-prefixed string instead.
 */
using System.IO.Pipes;
using System.Text;
using System.Text.Json;
using ModelContextProtocol;

namespace MCP3.Util;

// Sends a command to the MCP add-in inside the running Enterprise Architect over the named pipe "MCP3"
internal class SendCommand
{
    private const string PipeName = "MCP3";
    private const int ConnectTimeout = 5000;

    public static string Send(string command, JsonInfo? param)
    {
        using var pipe = new NamedPipeClientStream(".", PipeName, PipeDirection.InOut);
        try
        {
            pipe.Connect(ConnectTimeout);
        }
        catch (TimeoutException)
        {
            return "[error]Enterprise Architect with the MCP add-in is not running.";
        }

        // Element.Get with elementIDs [1,2] becomes
        // {"command":"Element.Get","param":{"elementIDs":[1,2]}}; the trailing newline ends the
        // line the other end reads.
        var request = JsonSerializer.Serialize(new JsonInfo { ["command"] = command, ["param"] = param }, McpJsonUtilities.DefaultOptions);
        pipe.Write(Encoding.UTF8.GetBytes(request + "\n"));

        using var reader = new StreamReader(pipe);
        return reader.ReadToEnd();
    }
}
