using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using SelvoRia.Core;
using SelvoRia.Services;
using SelvoRia.ViewModels;

namespace SelvoRia.Client.Tests;

internal static class Stubs
{
    public static string RepositoryRoot { get; } = FindRoot();

    /// <summary>Debug or Release, as this test assembly was built.</summary>
    public static string Configuration { get; } = Path.GetFileName(Path.GetDirectoryName(Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory)))!;

    /// <summary>HOME, where the program stand-ins keep their state.</summary>
    public static string Home { get; private set; } = "";

    /// <summary>
    /// Local application data (XDG_DATA_HOME) and HOME in a fresh folder, for the settings store and
    /// the program stand-ins, and stubs/ first on PATH.
    /// </summary>
    [ModuleInitializer]
    internal static void Init()
    {
        var folder = Path.Combine(Path.GetTempPath(), "selvoria-client-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(folder, "SelvoRia"));
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
        Home = Directory.CreateDirectory(Path.Combine(folder, "home")).FullName;
        Environment.SetEnvironmentVariable("HOME", Home);
        Environment.SetEnvironmentVariable("PATH", Path.Combine(RepositoryRoot, "stubs") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
    }

    /// <summary>The view model as App makes it, against the web service at this address, in English.</summary>
    public static MainViewModel NewViewModel(string serviceUrl) =>
        new(new SettingsStore(), new ApiClient(serviceUrl), new PingService(), new FlagProvider(),
            TelemetryService.Create(Path.GetTempPath()), new LocalizedText(new CultureInfo("en-US")));

    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>Starts a built stand-in web app of stubs/ on 127.0.0.1 and waits until it listens.</summary>
    public static StubServer Start(string project, string arguments = "")
    {
        var url = $"http://127.0.0.1:{FreePort()}/";
        var dll = Path.Combine(RepositoryRoot, "stubs", project, "bin", Configuration, "net10.0", $"SelvoRia.{project}.dll");
        var process = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --urls {url} {arguments}")
        {
            RedirectStandardOutput = true,
            UseShellExecute = false
        })!;
        string? line;
        while ((line = process.StandardOutput.ReadLine()) is not null && !line.Contains("Now listening on")) { }
        process.StandardOutput.BaseStream.CopyToAsync(Stream.Null);
        return new StubServer(process, url);
    }

    private static string FindRoot()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "SelvoRia.slnx"))) dir = dir.Parent!;
        return dir.FullName;
    }
}

internal sealed class StubServer(Process process, string url) : IDisposable
{
    public string Url { get; } = url;

    public void Dispose()
    {
        process.Kill(entireProcessTree: true);
        process.Dispose();
    }
}
