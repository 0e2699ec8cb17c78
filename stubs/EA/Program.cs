// A stand-in for Enterprise Architect (EA) and its MCP add-in, not EA: EA is a Windows host program
// that is not rebuilt here. It serves the named pipe "MCP3" that MCP3.Util.SendCommand uses, one request
// after another until it is stopped, and answers each request line with the JSON of the command and
// param it received, or, for Diagram.GetImage, with "[image]" and the base64 of a blank PNG.
using System.IO.Pipes;
using System.Text.Json;

// A 1x1 white PNG: a diagram renderer is not rebuilt.
const string BlankPng = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4//8/AAX+Av4N70a4AAAAAElFTkSuQmCC";

Console.WriteLine("Enterprise Architect stand-in: serving the pipe MCP3. Stop it with Ctrl+C.");
while (true)
{
    using var pipe = new NamedPipeServerStream("MCP3", PipeDirection.InOut);
    pipe.WaitForConnection();
    try
    {
        var request = new StreamReader(pipe).ReadLine() ?? "";
        var command = JsonDocument.Parse(request).RootElement.GetProperty("command").GetString();
        using var writer = new StreamWriter(pipe);
        writer.Write(command == "Diagram.GetImage" ? "[image]" + BlankPng : request);
    }
    catch (Exception e) when (e is IOException or JsonException)
    {
        Console.Error.WriteLine(e.Message);
    }
}
