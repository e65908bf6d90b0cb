using System.Diagnostics;
using System.Reflection;
using System.Text.Json;

namespace SelvoRia.Tests;

/// <summary>
/// Runs the built setup launcher under Mono as its user does, with stubs/ (the msiexec.exe
/// stand-in) on PATH and the UI culture chosen through LC_ALL.
/// </summary>
public class LauncherTests
{
    /// <summary>Returns the launcher's exit code and what the stand-in was asked.</summary>
    private static (int Exit, JsonElement Asked) Run(string locale, params string[] options)
    {
        var root = TestEnvironment.RepositoryRoot;
        var config = typeof(LauncherTests).Assembly.GetCustomAttribute<AssemblyConfigurationAttribute>()!.Configuration;
        var temp = Directory.CreateTempSubdirectory("selvoria-launcher-").FullName;
        try
        {
            var start = new ProcessStartInfo("mono") { UseShellExecute = false };
            start.ArgumentList.Add(Path.Combine(root, "SelvoRiaSetup", "bin", config, "net48", "SelvoRiaSetup.exe"));
            foreach (var option in options) start.ArgumentList.Add(option);
            start.Environment["LC_ALL"] = locale;
            start.Environment["PATH"] = Path.Combine(root, "stubs") + Path.PathSeparator + start.Environment["PATH"];
            start.Environment["TMPDIR"] = temp; // the launcher unpacks its payload there
            start.Environment["MSIEXEC_STUB_LOG"] = Path.Combine(temp, "msiexec.json");
            using var launcher = Process.Start(start)!;
            if (!launcher.WaitForExit(30_000))
            {
                launcher.Kill(true);
                Assert.Fail("The launcher did not exit: it shows a message box.");
            }
            return (launcher.ExitCode, JsonDocument.Parse(File.ReadAllText(Path.Combine(temp, "msiexec.json"))).RootElement.Clone());
        }
        finally
        {
            Directory.Delete(temp, true);
        }
    }

    [Fact]
    public void GermanUiCultureInstallsThePackageWithTheGermanTransformAndPassesOptionsQuoted()
    {
        var (exit, asked) = Run("de_DE.UTF-8", "/qn", "INSTALLDIR=/opt/Selvo Ria", "COMPANY=Selvo \"Ria\"");

        Assert.Equal(0, exit);
        Assert.Equal("SelvoRiaSetup.msi", Path.GetFileName(asked.GetProperty("package").GetString()));
        Assert.Equal("de-DE", asked.GetProperty("culture").GetString());
        Assert.Equal(["/qn", "INSTALLDIR=/opt/Selvo Ria", "COMPANY=Selvo \"Ria\""],
            asked.GetProperty("options").EnumerateArray().Select(o => o.GetString()));
    }

    [Theory]
    [InlineData("en_US.UTF-8", null)] // the package itself is English: no transform
    [InlineData("fr_CA.UTF-8", "fr-FR")] // no fr-CA transform: the one of its language
    public void TheTransformFollowsTheUiCulture(string locale, string? culture)
    {
        var (exit, asked) = Run(locale);

        Assert.Equal((0, culture), (exit, asked.GetProperty("culture").GetString()));
    }

    [Fact]
    public void TheStandInsExitCodeIsTheLaunchers()
    {
        // A transform passed on that Windows Installer cannot open: 1619, which a Unix exit status
        // carries in its low 8 bits.
        var (exit, asked) = Run("en_US.UTF-8", "TRANSFORMS=/nonexistent/SelvoRiaSetup.mst");

        Assert.Equal((1619, 1619 & 0xFF), (asked.GetProperty("exitCode").GetInt32(), exit));
    }
}
