namespace MCP3.Util;

// The parameters of one command sent to Enterprise Architect
internal class JsonInfo : Dictionary<string, object?>
{
}
