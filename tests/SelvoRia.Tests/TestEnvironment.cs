using System.Runtime.CompilerServices;

namespace SelvoRia.Tests;

internal static class TestEnvironment
{
    /// <summary>
    /// Points the user's local application data (XDG_DATA_HOME on Linux) at a fresh folder, so the
    /// settings store and the legacy import never touch the real profile.
    /// </summary>
    public static string LocalAppData { get; } = Path.Combine(Path.GetTempPath(), "selvoria-tests-" + Guid.NewGuid().ToString("N"));

    public static string RepositoryRoot { get; } = FindRoot();

    /// <summary>The repository's stubs folder, put first on PATH for the programs the connection starts.</summary>
    public static string StubsFolder { get; } = Path.Combine(RepositoryRoot, "stubs");

    /// <summary>HOME, where the program stand-ins keep their state.</summary>
    public static string Home { get; } = Path.Combine(LocalAppData, "home");

    [ModuleInitializer]
    internal static void Init()
    {
        Directory.CreateDirectory(Path.Combine(LocalAppData, "SelvoRia"));
        Directory.CreateDirectory(Home);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", LocalAppData);
        Environment.SetEnvironmentVariable("HOME", Home);
        Environment.SetEnvironmentVariable("PATH", StubsFolder + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
    }

    private static string FindRoot()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "SelvoRia.slnx"))) dir = dir.Parent!;
        return dir.FullName;
    }
}
