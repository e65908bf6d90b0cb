using System.Runtime.CompilerServices;

namespace SelvoRia.Tests;

internal static class TestEnvironment
{
    /// <summary>
    /// Points the user's local application data (XDG_DATA_HOME on Linux) at a fresh folder, so the
    /// settings store and the legacy import never touch the real profile.
    /// </summary>
    public static string LocalAppData { get; } = Path.Combine(Path.GetTempPath(), "selvoria-tests-" + Guid.NewGuid().ToString("N"));

    [ModuleInitializer]
    internal static void Init()
    {
        Directory.CreateDirectory(Path.Combine(LocalAppData, "SelvoRia"));
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", LocalAppData);
    }
}
