/*
 * Runs the stubs web application in-process for tests and exposes its address. The content root is
 * found by walking up from the test binaries to the folder holding MinoLor.slnx. Port 0 lets the
 * OS choose a free port, and the bound address is read once startup has finished.
 */
extern alias stubs;
using Microsoft.AspNetCore.Builder;
using StandIns = stubs::MinoLor.Stubs.StandIns;

namespace MinoLor.Tests;

/// <summary>
/// The stand-ins of stubs/MinoLor.Stubs, started on a free loopback port with their own settings.
/// </summary>
public sealed class StandInsServer : IAsyncDisposable
{
    private readonly WebApplication app;

    public string BaseAddress { get; }

    public string StoreAddress => BaseAddress + "api/emd/";

    public StandInsServer()
    {
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "MinoLor.slnx"))) root = Path.GetDirectoryName(root);
        app = StandIns.Build(new[] { "--urls", "http://127.0.0.1:0", "--contentRoot", Path.Combine(root, "stubs", "MinoLor.Stubs") });
        app.StartAsync().GetAwaiter().GetResult();
        // The real port is known only after StartAsync. The trailing slash lets relative paths
        // such as "api/emd/" be appended directly.
        BaseAddress = app.Urls.Single() + "/";
    }

    public ValueTask DisposeAsync() => app.DisposeAsync();
}
