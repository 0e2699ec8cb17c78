/*
 * Hosts an MCP server over stdin and stdout that exposes the tool classes and creation-rule
 * prompts registered below; every log message goes to standard error, because standard output
 * carries the protocol.
 */
using MCP3.Prompts;
using MCP3.Tools;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

var builder = Host.CreateApplicationBuilder(args);
builder.Logging.AddConsole(options => options.LogToStandardErrorThreshold = LogLevel.Trace);

builder.Services
    .AddMcpServer()
    .WithStdioServerTransport()
    .WithTools<ReadTools>()
    .WithTools<CreateElementTools>()
    .WithTools<CreateDiagramTools>()
    .WithTools<CreatePackageTools>()
    .WithTools<DeleteTools>()
    .WithTools<GuidSearchTools>()
    .WithPrompts<CreationRulePrompts>();

await builder.Build().RunAsync();
