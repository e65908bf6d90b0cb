using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace SelvoRia.Tests;

/// <summary>
/// The older client (Form1) under Mono, started by stubs/start-classic.sh against the portal and
/// rasdial stand-ins, its window worked by tests/ClassicDriver (steps and "show:" lines: see Driver.cs).
/// Each test has its own copy of the program and its own HOME (user.config, key store, rasdial state).
/// </summary>
public sealed class ClassicClientTests : IDisposable
{
    /// <summary>
    /// The part of a "show:" line after the selected server: " of ", the comma-separated server
    /// list, then the separator before the button text, as in "Frankfurt" + Servers + "Connect".
    /// </summary>
    private const string Servers = " of Frankfurt,London,New York|";
    private readonly string dir = Directory.CreateTempSubdirectory("selvoria-classic-").FullName;

    public ClassicClientTests()
    {
        // Finds the driver's build folder by swapping the project name and target framework in
        // this test's own output path, e.g. …/SelvoRia.Tests/bin/Debug/net10.0/ becomes
        // …/ClassicDriver/bin/Debug/net48/; only top-level files are copied.
        var build = AppContext.BaseDirectory.Replace("SelvoRia.Tests", "ClassicDriver").Replace("net10.0", "net48");
        Directory.CreateDirectory(Path.Combine(dir, "app"));
        foreach (var file in Directory.GetFiles(build))
            File.Copy(file, Path.Combine(dir, "app", Path.GetFileName(file)));
    }

    public void Dispose() => Directory.Delete(dir, true);

    private string Dialled => File.Exists(Path.Combine(dir, ".rasdial-stand-in")) ? File.ReadAllText(Path.Combine(dir, ".rasdial-stand-in")) : "";

    private string Start(string program, params string[] args)
    {
        var start = new ProcessStartInfo(program, args) { RedirectStandardOutput = true };
        // HOME is dir itself (an empty folder part), so user.config and the rasdial state stay
        // with this test, and the XDG folders sit beneath it.
        foreach (var (name, folder) in new[] { ("HOME", ""), ("XDG_CONFIG_HOME", ".config"), ("XDG_DATA_HOME", ".local/share") })
            start.Environment[name] = Path.Combine(dir, folder);
        using var process = Process.Start(start)!;
        // Output is read while the process runs, so a child that fills the pipe cannot stall
        // WaitForExit; after a kill at 60 seconds, Result holds whatever was written.
        var output = process.StandardOutput.ReadToEndAsync();
        if (!process.WaitForExit(60_000))
            process.Kill(entireProcessTree: true);
        return output.Result;
    }

    private string Run(params string[] steps) => Start(Path.Combine(TestEnvironment.StubsFolder, "start-classic.sh"), [Path.Combine(dir, "app", "ClassicDriver.exe"), .. steps]);

    [Fact]
    public void StartShowsPlaceholdersOrTheSavedSignInAndServerAndFindsAnActiveConnection()
    {
        // First run: nothing is saved yet, so placeholders show; the typed sign-in and New York
        // are then connected.
        Assert.Contains("show: Email|Password|masked=False|Frankfurt" + Servers + "Connect", Run("show", "user=grace@example.com", "pass=cobol*1959", "server=New York", "click"));
        Assert.Equal("SelvoRiaIPSecIkev2\n127.0.0.4\ngrace@example.com\n", Dialled);
        // A second run in the same HOME shows the saved sign-in with the password masked, and
        // Disconnect because it finds the connection still up at start.
        Assert.Contains("show: grace@example.com|vpn-grace-2m9q|masked=True|New York" + Servers + "Disconnect", Run("show"));
    }

    [Fact]
    public void ConnectVerifiesWithThePortalSavesAndDialsEachProtocol()
    {
        // Wrong password then click fails; the right password then click connects; the next click
        // disconnects, pptp switches protocol, and the last click connects again.
        var output = Run("user=ada@example.com", "pass=wrong", "server=London", "click", "show", "pass=lovelace-42", "click", "show", "click", "pptp", "click", "show");
        // rasdial refuses the password with 691, but a Linux exit status keeps its low byte alone
        // (691 & 0xFF = 179): under Mono Form1 shows it as "any other code".
        Assert.Contains("box: Error: Windows Error: 179", output);
        Assert.Contains("show: ada@example.com|wrong|masked=False|London" + Servers + "Connect", output);
        // Split yields one more piece than there are matches, so this expects exactly two
        // connected "show:" lines.
        Assert.Equal(2, output.Split("show: ada@example.com|vpn-ada-7f3k|masked=False|London" + Servers + "Disconnect").Length - 1);
        Assert.Equal("SelvoRiaPPTP\n127.0.0.3\nada@example.com\n", Dialled);
    }

    [Fact]
    public void AnEmptyVerifyReplyDialsWithTheTypedPassword()
    {
        // A portal of the test's own that lists one server and answers the verify with no body.
        var port = new TcpListener(IPAddress.Loopback, 0);
        port.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)port.LocalEndpoint).Port}/vpn/";
        port.Stop();
        using var portal = new HttpListener { Prefixes = { url } };
        portal.Start();
        _ = Task.Run(async () =>
        {
            while (portal.IsListening)
            {
                var context = await portal.GetContextAsync();
                // getServers.php gets a single server line, and every other path, the verify
                // included, gets an empty body.
                context.Response.Close(context.Request.Url!.AbsolutePath.EndsWith("getServers.php") ? "London,127.0.0.3\n"u8.ToArray() : [], false);
            }
        });
        var config = Path.Combine(dir, "app", "SelvoRia.exe.config");
        // Replaces only the text inside the PortalUrl setting's value element of the copied
        // config; ${1} keeps the matched opening.
        File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), "(\"PortalUrl\"[^>]*>\\s*<value>)[^<]*", "${1}" + url));

        // Runs mono directly instead of start-classic.sh, so the rewritten portal URL is used;
        // rasdial still comes from the stubs that TestEnvironment puts first on the inherited
        // PATH.
        var output = Start("mono", Path.Combine(dir, "app", "ClassicDriver.exe"), "user=ada@example.com", "pass=vpn-ada-7f3k", "click", "show");

        Assert.Contains("show: ada@example.com|vpn-ada-7f3k|masked=False|London of London|Disconnect", output);
    }

    [Fact]
    public void DisconnectEndsTheConnectionFoundAtStart()
    {
        Start(Path.Combine(TestEnvironment.StubsFolder, "rasdial.exe"), "SelvoRiaPPTP", "ada@example.com", "vpn-ada-7f3k", "/PHONEBOOK:" + Path.Combine(dir, "app", "SelvoRiapptp.pbk"));
        Assert.NotEqual("", Dialled);
        Assert.Contains("|Connect", Run("click", "show"));
        Assert.Equal("", Dialled);
    }

    [Fact]
    public void EmailPlaceholderClearsOnFirstFocus() =>
        Assert.Contains("show: ||masked=True|Frankfurt" + Servers + "Connect", Run("focus", "show"));
}
