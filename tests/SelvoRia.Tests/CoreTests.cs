/*
 * Tests the core pieces without a live connection: diagnostics probes against a loopback listener
 * and against a name that cannot resolve, Crypto round trips, FeatureFlags read from JSON,
 * IpBypassParser normalisation, PingService, and the one-time import of a legacy user.config into
 * settings.json. Results of probe runs are gathered through Collect and keyed by probe Id. The
 * "settings" collection keeps these tests from running alongside ConnectionTests, since
 * SettingsStore reads and writes the same file under TestEnvironment.LocalAppData.
 */
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using SelvoRia.Core;

namespace SelvoRia.Tests;

[Collection("settings")]
public class CoreTests
{
    /// <summary>
    /// Collects every reported result; the lock serialises Add for reports that arrive from more
    /// than one thread.
    /// </summary>
    private sealed class Collect : IProgress<DiagnosticProbeResult>
    {
        public readonly List<DiagnosticProbeResult> Results = new();
        public void Report(DiagnosticProbeResult value) { lock (Results) Results.Add(value); }
    }

    private static string SettingsFile => Path.Combine(TestEnvironment.LocalAppData, "SelvoRia", "settings.json");

    [Fact]
    public async Task ConnectionTestsProbeALocalListenerAndReadFlowEndpointsFromTheCiphers()
    {
        // A real listener on a free loopback port is what makes the FlowTcp probe pass with
        // Reachable.
        using var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        var store = new SettingsStore();
        store.Settings.FlowTcp = Crypto.EncryptStringToBase64($"[Peer]\nEndpoint = tcp://127.0.0.1:{port}\n");
        store.Settings.FlowUdp = Crypto.EncryptStringToBase64("[Peer]\nEndpoint = udp://[::1]:51820\n");
        var diagnostics = new ConnectionDiagnostics(store);

        var probes = diagnostics.BuildProbes(includeFlowProtocols: true);
        var flowTcp = Assert.Single(probes, p => p.Protocol == VpnProtocol.FlowTcp);
        Assert.Equal((DiagnosticKind.TcpPort, port), (flowTcp.Kind, flowTcp.Port));
        var wireGuard = Assert.Single(probes, p => p.Protocol == VpnProtocol.WireGuard);
        Assert.Equal((DiagnosticKind.UdpReachability, 51820), (wireGuard.Kind, wireGuard.Port));
        // Without flow protocols, no FlowTcp probe is built.
        Assert.DoesNotContain(diagnostics.BuildProbes(includeFlowProtocols: false), p => p.Protocol == VpnProtocol.FlowTcp);

        var progress = new Collect();
        await diagnostics.RunAsync("127.0.0.1", probes, progress);

        // ToDictionary throws on a duplicate Id, so together with the count check each probe must
        // report exactly once.
        var byId = progress.Results.ToDictionary(r => r.Id);
        Assert.Equal(probes.Count, byId.Count);
        // A literal address needs no lookup, so the DNS probe reports DnsLiteral.
        Assert.Equal(DiagnosticDetail.DnsLiteral, byId[ConnectionDiagnostics.DnsProbeId].Detail);
        Assert.Equal((DiagnosticStatus.Pass, DiagnosticDetail.Reachable), (byId["FlowTcp"].Status, byId["FlowTcp"].Detail));
        Assert.Equal((DiagnosticStatus.Pass, DiagnosticDetail.Responded), (byId[ConnectionDiagnostics.PingProbeId].Status, byId[ConnectionDiagnostics.PingProbeId].Detail));
        Assert.Equal(DiagnosticDetail.HostReachable, byId["WireGuard"].Detail);
    }

    [Fact]
    public async Task ConnectionTestsFailForANameThatDoesNotResolve()
    {
        var store = new SettingsStore();
        // A value that does not decrypt, checked at the end as NotConfigured.
        store.Settings.FlowTcp = "not a cipher";
        var diagnostics = new ConnectionDiagnostics(store);
        var probes = diagnostics.BuildProbes(includeFlowProtocols: true);
        var progress = new Collect();

        // A name under .invalid never resolves, so DNS fails and every host-based probe fails with
        // it.
        await diagnostics.RunAsync("no-such-host.invalid", probes, progress);

        var byId = progress.Results.ToDictionary(r => r.Id);
        Assert.Equal((DiagnosticStatus.Fail, DiagnosticDetail.DnsFailed), (byId[ConnectionDiagnostics.DnsProbeId].Status, byId[ConnectionDiagnostics.DnsProbeId].Detail));
        Assert.Equal(DiagnosticDetail.NoResponse, byId[ConnectionDiagnostics.PingProbeId].Detail);
        Assert.Equal(DiagnosticDetail.HostUnreachable, byId["IpSec"].Detail);
        Assert.Equal((DiagnosticStatus.Fail, DiagnosticDetail.NotReachable), (byId["TlsHttps"].Status, byId["TlsHttps"].Detail));
        // A cipher that does not decrypt leaves the flow probe without a port.
        Assert.Equal((DiagnosticStatus.Info, DiagnosticDetail.NotConfigured), (byId["FlowTcp"].Status, byId["FlowTcp"].Detail));
    }

    [Fact]
    public void CryptoRoundTripsAesAndEncryptsWithTheEmbeddedRsaKey()
    {
        var cipher = Crypto.EncryptStringToBase64("Endpoint = udp://vpn.example:51820 ü");
        // Two encryptions of the same text differ, so each call uses fresh randomness; the ü
        // checks that non-ASCII text round trips.
        Assert.NotEqual(cipher, Crypto.EncryptStringToBase64("Endpoint = udp://vpn.example:51820 ü"));
        Assert.Equal("Endpoint = udp://vpn.example:51820 ü", Crypto.DecryptBase64ToString(cipher));

        var rsa = Convert.FromBase64String(Crypto.EncryptRsaStringToBase64("secret"));
        // An RSA ciphertext is as long as the key's modulus, so 128 bytes means a 1024-bit key.
        Assert.Equal(128, rsa.Length);
    }

    [Fact]
    public void FeatureFlagsAreReadFromTheManifestAndAFlagLeftOutKeepsItsDefault()
    {
        // Flags left out of the JSON (wireGuard, ipverse, dns, the arm64 file) keep their
        // defaults, which the assertions below pin down.
        var flags = JsonSerializer.Deserialize<FeatureFlags>("""
            {"version":3,"update":{"latest":"2.4.1","x64":"https://example/x64.msi","mandatory":true},
             "protocols":{"openVpn":false},"ipLists":{"ipDeny":true},"connectionTests":{"tcpPort":false}}
            """)!;

        Assert.Equal(3, flags.Version);
        Assert.Equal(("2.4.1", true, null), (flags.Update!.Latest, flags.Update.Mandatory, flags.Update.Arm64File));
        Assert.False(flags.Protocols.IsEnabled(VpnProtocol.OpenVpn));
        Assert.True(flags.Protocols.IsEnabled(VpnProtocol.WireGuard));
        Assert.True(flags.IpLists.IsEnabled(CountryBlockListProvider.IpDeny));
        Assert.False(flags.IpLists.IsEnabled(CountryBlockListProvider.Ipverse));
        Assert.False(flags.ConnectionTests.IsEnabled(DiagnosticKind.TcpPort));
        Assert.True(flags.ConnectionTests.IsEnabled(DiagnosticKind.Dns));
    }

    [Fact]
    public void IpBypassListIsNormalisedAndABadEntryIsRejected()
    {
        Assert.Equal(new[] { "10.1.2.0/24", "192.168.0.7/32", "2001:db8::/32" },
            IpBypassParser.Parse("10.1.2.77/24\r\n192.168.0.7; 10.1.2.3/24,2001:db8:1::5/32\n\n"));

        // One bad entry makes the whole parse throw rather than being skipped.
        Assert.Throws<FormatException>(() => IpBypassParser.Parse("10.0.0.1\nnot-an-ip"));
        // A prefix length above 32 is rejected for IPv4.
        Assert.Throws<FormatException>(() => IpBypassParser.Parse("10.0.0.0/33"));
    }

    [Fact]
    public async Task PingReachesTheLoopbackAndNotAMissingHost()
    {
        var ping = new PingService();
        // A reply gives a non-null result, and a name that cannot resolve gives null.
        Assert.NotNull(await ping.PingAsync("127.0.0.1"));
        Assert.Null(await ping.PingAsync("no-such-host.invalid", 500));
    }

    [Fact]
    public void ANewestLegacyUserConfigIsImportedWhenThereIsNoSettingsFile()
    {
        // With no settings file, the store falls back to importing a legacy user.config.
        File.Delete(SettingsFile);
        var older = WriteLegacyConfig("SelvoRia_Url_old", "old@example.com", "True");
        // The older file is dated two days back, so the import chooses between the files by last
        // write time.
        File.SetLastWriteTimeUtc(older, DateTime.UtcNow.AddDays(-2));
        // "not a bool" for LoggedIn is read as false.
        WriteLegacyConfig("SelvoRia_Url_new", "new@example.com", "not a bool");

        var store = new SettingsStore();

        Assert.Equal("new@example.com", store.Settings.Username);
        Assert.Equal("Frankfurt", store.Settings.Server);
        Assert.False(store.Settings.LoggedIn);
        Assert.True(File.Exists(SettingsFile));
        // Once a settings file exists, the legacy file is not read again.
        File.Delete(older);
        // A newer legacy file is ignored now, because the settings file written by the first
        // import already exists.
        WriteLegacyConfig("SelvoRia_Url_newest", "newest@example.com", "True");
        Assert.Equal("new@example.com", new SettingsStore().Settings.Username);
    }

    private static string WriteLegacyConfig(string folder, string username, string loggedIn)
    {
        var dir = Path.Combine(TestEnvironment.LocalAppData, "SelvoRia", folder, "1.0.0.0");
        Directory.CreateDirectory(dir);
        var path = Path.Combine(dir, "user.config");
        File.WriteAllText(path, $"""
            <?xml version="1.0" encoding="utf-8"?>
            <configuration><userSettings><SelvoRia.My.MySettings>
              <setting name="Username" serializeAs="String"><value>{username}</value></setting>
              <setting name="Server" serializeAs="String"><value>Frankfurt</value></setting>
              <setting name="Password" serializeAs="String"><value></value></setting>
              <setting name="LoggedIn" serializeAs="String"><value>{loggedIn}</value></setting>
            </SelvoRia.My.MySettings></userSettings></configuration>
            """);
        return path;
    }
}
