using System.Text.Json;
using SelvoRia.Core;

namespace SelvoRia.Tests;

/// <summary>
/// The connection code against the stand-ins of the programs it starts (stubs/ first on PATH,
/// their state under HOME); status texts are the keys the client looks its texts up by.
/// </summary>
[Collection("settings")]
public class ConnectionTests : IDisposable
{
    /// <summary>
    /// One folder under the single test HOME is shared by every test, so the constructor empties it
    /// first.
    /// </summary>
    private static readonly string StandIns = Path.Combine(TestEnvironment.Home, ".selvoria-stand-ins");
    private readonly string _programDirectory = Directory.CreateTempSubdirectory("selvoria-client-").FullName;
    /// <summary>
    /// Only the StateChanged list is locked, both when adding and in Steps.
    /// </summary>
    private readonly List<ConnectionStateChangedEventArgs> _states = [];
    private readonly List<ConnectionAttemptEventArgs> _attempts = [];
    private readonly List<ConnectionFailureEventArgs> _failures = [];
    private readonly SettingsStore _store = new();
    private readonly VpnConnection _connection;

    public ConnectionTests()
    {
        var root = TestEnvironment.RepositoryRoot;
        File.Copy(Path.Combine(root, "SelvoRia", "classic", "SelvoRiaIPSec.pbk"), Path.Combine(_programDirectory, "SelvoRiaIPSec.pbk"));
        Directory.CreateDirectory(Path.Combine(_programDirectory, "openvpn"));
        File.Copy(Path.Combine(root, "SelvoRia", "src", "openvpn", "ca.crt"), Path.Combine(_programDirectory, "openvpn", "ca.crt"));
        if (Directory.Exists(StandIns)) Directory.Delete(StandIns, recursive: true);
        File.Delete(Path.Combine(TestEnvironment.Home, ".rasdial-stand-in"));
        Directory.CreateDirectory(StandIns);
        File.WriteAllText(Path.Combine(StandIns, "services.json"), """{"OpenVPNServiceInteractive": "RUNNING"}""");

        var settings = _store.Settings;
        settings.Username = "ada@example.com";
        settings.Password = Crypto.EncryptStringToBase64("vpn-ada-7f3k");
        // The flow configurations come from the stubs' data folder and are stored encrypted, the
        // same way as the password.
        settings.FlowUdp = Crypto.EncryptStringToBase64(File.ReadAllText(Path.Combine(TestEnvironment.StubsFolder, "data", "flow-udp.conf")));
        settings.FlowTcp = Crypto.EncryptStringToBase64(File.ReadAllText(Path.Combine(TestEnvironment.StubsFolder, "data", "flow-tcp.conf")));
        (settings.RemoteDns, settings.AutoReconnect, settings.IpBypassRoutes) = (false, false, []);
        // An identity text lookup makes each status text equal its key, so Steps compares keys
        // such as "Resolving".
        _connection = new VpnConnection(_store, key => key, _programDirectory);
        _connection.StateChanged += (_, e) => { lock (_states) _states.Add(e); };
        _connection.AttemptMade += (_, e) => _attempts.Add(e);
        _connection.Failed += (_, e) => _failures.Add(e);
    }

    public void Dispose()
    {
        _connection.DisconnectAsync().Wait();
        _connection.Dispose();
        Directory.Delete(_programDirectory, recursive: true);
    }

    private static JsonElement StandIn(string name) =>
        JsonDocument.Parse(File.ReadAllText(Path.Combine(StandIns, name))).RootElement;

    private string[] Steps() { lock (_states) return _states.Select(s => $"{s.State}:{s.StatusText}").ToArray(); }

    [Fact]
    public async Task IpSecDialsThroughTheDialerAndHangsUp()
    {
        Assert.True(await _connection.ConnectAsync(VpnProtocol.IpSec, "127.0.0.2"));
        Assert.Equal(["Connecting:Resolving", "Connecting:Authenticating", "Connected:Connected"], Steps());
        // StartsWith, because the state file also holds the host and user lines after the entry
        // name.
        Assert.StartsWith("SelvoRiaIPSecIkev2", File.ReadAllText(Path.Combine(TestEnvironment.Home, ".rasdial-stand-in")));

        await _connection.DisconnectAsync();
        // Only the last two steps are checked, since the connect steps come before them.
        Assert.Equal(["Disconnecting:Disconnecting", "Disconnected:Disconnected"], Steps()[^2..]);
        Assert.False(File.Exists(Path.Combine(TestEnvironment.Home, ".rasdial-stand-in")));
    }

    [Fact]
    public async Task WireGuardAndFlowTcpInstallTheTunnelWithTheSavedConfigurations()
    {
        Assert.True(await _connection.ConnectAsync(VpnProtocol.WireGuard, "127.0.0.2"));
        Assert.Equal(ConnectionState.Connected, _connection.State);
        // Single fails unless exactly one tunnel is installed.
        var tunnel = StandIn("wireguard.json").EnumerateObject().Single().Value;
        Assert.Equal("127.0.0.2:51820", tunnel.GetProperty("endpoint").GetString());
        await _connection.DisconnectAsync();
        Assert.False(StandIn("services.json").TryGetProperty("WireGuardTunnel$SelvoRia", out _));

        // Remote DNS is turned on here so that the FlowTcp tunnel gets a dns value, which the last
        // assertion checks.
        _store.Settings.RemoteDns = true;
        Assert.True(await _connection.ConnectAsync(VpnProtocol.FlowTcp, "127.0.0.3"));
        var bridge = StandIn("udp2tcp.json").EnumerateArray().Last();
        Assert.Equal("127.0.0.3:8443", bridge.GetProperty("forward").GetString());
        tunnel = StandIn("wireguard.json").EnumerateObject().Single().Value;
        Assert.Equal(bridge.GetProperty("listen").GetString(), tunnel.GetProperty("endpoint").GetString());
        Assert.NotEqual(JsonValueKind.Null, tunnel.GetProperty("dns").ValueKind);
    }

    [Fact]
    public async Task TlsHttpsRunsOpenVpnInsideAnStunnelWithTheSpoofHostAndSetsTheBypassRoutes()
    {
        _store.Settings.TlsHttpsHostSpoof = "cdn.example.com";
        _store.Settings.IpBypassRoutes = ["10.20.0.0/16"];

        Assert.True(await _connection.ConnectAsync(VpnProtocol.TlsHttps, "127.0.0.2"));

        // A bypass route adds the SettingRoutes step and makes the final status
        // ConnectedAdvancedRouting instead of Connected.
        Assert.Equal(["Connecting:Resolving", "Connecting:TlsTunnel", "Connecting:Authenticating", "Connecting:SettingRoutes",
            "Connected:ConnectedAdvancedRouting"], Steps());
        var stunnel = StandIn("stunnel.json").EnumerateArray().Last();
        Assert.Equal(("127.0.0.2:443", "cdn.example.com"), (stunnel.GetProperty("connect").GetString(), stunnel.GetProperty("sni").GetString()));
        Assert.StartsWith("127.0.0.1:", StandIn("openvpn.json").EnumerateArray().Last().GetProperty("remote").GetString());
        Assert.Contains("10.20.0.0", File.ReadAllText(Path.Combine(StandIns, "routes.json")));

        await _connection.DisconnectAsync();
        Assert.DoesNotContain("10.20.0.0", File.ReadAllText(Path.Combine(StandIns, "routes.json")));
    }

    [Fact]
    public async Task ARefusedOpenVpnSignInFailsAndSaysSo()
    {
        _store.Settings.Password = Crypto.EncryptStringToBase64("not-the-vpn-password");

        Assert.False(await _connection.ConnectAsync(VpnProtocol.OpenVpn, "127.0.0.4"));

        var attempt = Assert.Single(_attempts);
        // Started is true with exit code 1: the program ran and refused the sign-in, which differs
        // from failing to start at all.
        Assert.Equal((true, 1), (attempt.Started, attempt.ExitCode));
        var failure = Assert.Single(_failures);
        Assert.Equal((VpnProtocol.OpenVpn, "127.0.0.4", 1), (failure.Protocol, failure.ResolvedHost, failure.ExitCode));
        Assert.Equal("Disconnected:ConnectionFailed", Steps()[^1]);
    }

    [Fact]
    public async Task ADroppedTunnelIsStartedAgainWhenAutoReconnectIsOn()
    {
        _store.Settings.AutoReconnect = true;
        Assert.True(await _connection.ConnectAsync(VpnProtocol.WireGuard, "127.0.0.2"));

        // The tunnel service goes away behind the client's back.
        var drop = System.Diagnostics.Process.Start("wireguard.exe", "/uninstalltunnelservice SelvoRia")!;
        await drop.WaitForExitAsync();
        // Polls for up to 150 × 100 ms = 15 s until a second attempt is recorded.
        for (var waited = 0; waited < 150 && _attempts.Count < 2; waited++) await Task.Delay(100);

        Assert.Contains("Connecting:Reconnecting", Steps());
        // The last attempt is number 2, started, with exit code 0.
        Assert.Equal((2, true, 0), (_attempts[^1].Attempt, _attempts[^1].Started, _attempts[^1].ExitCode));
        // The reconnect attempt can be recorded before the state reaches Connected, so this waits
        // up to 2 s more.
        for (var waited = 0; waited < 20 && _connection.State != ConnectionState.Connected; waited++) await Task.Delay(100);
        Assert.Equal("Connected:Connected", Steps()[^1]);
    }
}
