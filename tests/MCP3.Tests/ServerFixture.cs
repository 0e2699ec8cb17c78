/*
 * Starts the EA.dll process that serves the pipe, waits for its first output line, then launches
 * MCP3.dll through dotnet and connects an MCP client to it over stdio.
 */
using System.Diagnostics;
using ModelContextProtocol.Client;
using Xunit;

namespace MCP3.Tests;

// Starts the Enterprise Architect stand-in, then the built server over stdio with the SDK's client.
public sealed class ServerFixture : IAsyncLifetime
{
    private Process? ea;

    public McpClient Client { get; private set; } = null!;

    public async Task InitializeAsync()
    {
        ea = Process.Start(new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "EA.dll")) { RedirectStandardOutput = true })!;
        await ea.StandardOutput.ReadLineAsync();
        Client = await McpClient.CreateAsync(new StdioClientTransport(new()
        {
            Command = "dotnet",
            Arguments = [Path.Combine(AppContext.BaseDirectory, "MCP3.dll")],
        }));
    }

    /// <summary>
    /// The client goes first; then the EA process, which loops until stopped, is killed.
    /// </summary>
    public async Task DisposeAsync()
    {
        await Client.DisposeAsync();
        ea?.Kill();
    }
}
