using System.Configuration;
using System.Diagnostics;
using System.Net.Sockets;

namespace WinIdentityInspector.Tests;

/// <summary>
/// Starts the HIBP API and licence server stand-ins from stubs/ on the loopback ports that the
/// test App.config names, and stops them after the tests that use them.
/// </summary>
public sealed class StandIns : IDisposable
{
    private readonly List<Process> processes = new();

    public StandIns()
    {
        var dir = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "stubs")))
            dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));

        Start(Path.Combine(dir, "stubs", "hibp_api.py"), "HibpApiBaseUrl");
        Start(Path.Combine(dir, "stubs", "license_api.py"), "LicenseApiUrl");
    }

    private void Start(string script, string urlKey)
    {
        var port = new Uri(ConfigurationManager.AppSettings[urlKey]).Port;
        processes.Add(Process.Start(new ProcessStartInfo("python3", $"\"{script}\" {port}") { UseShellExecute = false }));
        for (var tries = 0; ; tries++)
        {
            try
            {
                using var client = new TcpClient("127.0.0.1", port);
                return;
            }
            catch (SocketException) when (tries < 100)
            {
                System.Threading.Thread.Sleep(100);
            }
        }
    }

    public void Dispose()
    {
        foreach (var process in processes)
            process.Kill();
    }
}

[CollectionDefinition("stand-ins")]
public class StandInsCollection : ICollectionFixture<StandIns>
{
}
