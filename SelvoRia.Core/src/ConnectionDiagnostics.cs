/*
 * Checks whether a VPN server is reachable and reports one result per probe. BuildProbes assembles
 * the probe list, reading the two flow endpoints from stored settings, and RunAsync runs that list
 * against a host. The DNS probe is awaited alone, then one shared ping task and the per-port TCP
 * connects run at the same time. Every outcome reaches the caller through the IProgress callback
 * rather than a return value, so results after DNS can arrive in any order. Caller cancellation
 * propagates as an exception, while timeouts and socket errors become Fail results.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace SelvoRia.Core;

public sealed record DiagnosticProbe(
    string Id,
    DiagnosticKind Kind,
    VpnProtocol? Protocol,
    string? Transport,
    int? Port);

public sealed record DiagnosticProbeResult(
    string Id,
    DiagnosticStatus Status,
    int? LatencyMs,
    DiagnosticDetail Detail);

/*
 * Runs the on-demand checks against the server. The DNS resolve runs first,
 * then a single ping is fired and short TCP connects run concurrently, each
 * reporting as its own probe completes. UDP-based protocols have no reply to
 * check, so they report whether the host answered the ping.
 */
public sealed partial class ConnectionDiagnostics
{
    public const string DnsProbeId = "dns";
    public const string PingProbeId = "ping";

    private const int OpenVpnServerPort = 1194;
    private const int TlsHttpsPort = 443;
    private const int TlsSmtpPort = 465;
    private const int Ikev2Port = 500;

    /// <summary>
    /// Caps each TCP connect; a connect still pending after four seconds is reported as NoResponse.
    /// </summary>
    private static readonly TimeSpan TcpTimeout = TimeSpan.FromSeconds(4);

    private readonly SettingsStore _settings;
    private readonly PingService _ping;

    /// <summary>
    /// ping is optional; when it is omitted a new PingService is created, so a caller can supply
    /// its own.
    /// </summary>
    public ConnectionDiagnostics(SettingsStore settings, PingService? ping = null)
    {
        _settings = settings;
        _ping = ping ?? new PingService();
    }

    /// <summary>
    /// Returns six probes, or eight when includeFlowProtocols is true, with the two flow probes
    /// inserted before the TLS ones. IKEv2 is always checked by ping, while OpenVPN and both TLS
    /// ports are checked by TCP connects.
    /// </summary>
    public IReadOnlyList<DiagnosticProbe> BuildProbes(bool includeFlowProtocols)
    {
        var probes = new List<DiagnosticProbe>
        {
            new(DnsProbeId, DiagnosticKind.Dns, null, "DNS", null),
            new(PingProbeId, DiagnosticKind.HostPing, null, "ICMP", null),
            new("IpSec", DiagnosticKind.UdpReachability, VpnProtocol.IpSec, "IKEv2", Ikev2Port),
            new("OpenVpn", DiagnosticKind.TcpPort, VpnProtocol.OpenVpn, "TCP", OpenVpnServerPort),
        };
        if (includeFlowProtocols)
        {
            // The flow probes take their kind and port from the saved configuration text; see
            // BuildFlowProbe.
            probes.Add(BuildFlowProbe(VpnProtocol.WireGuard, _settings.Settings.FlowUdp, "udp"));
            probes.Add(BuildFlowProbe(VpnProtocol.FlowTcp, _settings.Settings.FlowTcp, "tcp"));
        }
        probes.Add(new("TlsHttps", DiagnosticKind.TcpPort, VpnProtocol.TlsHttps, "TCP", TlsHttpsPort));
        probes.Add(new("TlsSmtp", DiagnosticKind.TcpPort, VpnProtocol.TlsSmtp, "TCP", TlsSmtpPort));
        return probes;
    }

    public async Task RunAsync(string host, IReadOnlyList<DiagnosticProbe> probes,
        IProgress<DiagnosticProbeResult> progress, CancellationToken ct = default)
    {
        // Only the first Dns probe is used, and it is awaited before anything else starts, so its
        // result is always reported first.
        var dnsProbe = probes.FirstOrDefault(p => p.Kind == DiagnosticKind.Dns);
        if (dnsProbe is not null)
            progress.Report(await ResolveAsync(host, dnsProbe.Id, ct).ConfigureAwait(false));

        // Started once and shared: every HostPing and UdpReachability probe awaits this same task,
        // so a single ping serves all of them.
        var pingTask = _ping.PingAsync(host, timeoutMs: 3000, ct);

        var tasks = new List<Task>();
        foreach (var probe in probes)
        {
            // Dns probes fall through the switch because they were handled above; kinds not listed
            // produce no result.
            switch (probe.Kind)
            {
                case DiagnosticKind.HostPing:
                    tasks.Add(ReportPingAsync(probe, pingTask, progress));
                    break;
                case DiagnosticKind.UdpReachability:
                    tasks.Add(ReportUdpAsync(probe, pingTask, progress));
                    break;
                case DiagnosticKind.TcpPort:
                    tasks.Add(ReportTcpAsync(host, probe, progress, ct));
                    break;
            }
        }
        // If the caller cancels, a TCP probe rethrows and WhenAll surfaces that cancellation here.
        await Task.WhenAll(tasks).ConfigureAwait(false);
    }

    /// <summary>
    /// The scheme falls back to defaultScheme when the config is empty or unparsable, and the port
    /// is then null. Example: FlowTcp with no config gives a TcpPort probe with Id "FlowTcp",
    /// transport "TCP" and no port, which ReportTcpAsync reports as NotConfigured. Any scheme other
    /// than "tcp" is checked by ping.
    /// </summary>
    private static DiagnosticProbe BuildFlowProbe(VpnProtocol protocol, string cipher, string defaultScheme)
    {
        var endpoint = ParseEndpoint(cipher);
        var scheme = endpoint?.Scheme ?? defaultScheme;
        var kind = scheme == "tcp" ? DiagnosticKind.TcpPort : DiagnosticKind.UdpReachability;
        return new DiagnosticProbe(protocol.ToString(), kind, protocol,
            scheme.ToUpperInvariant(), endpoint?.Port);
    }

    private static async Task ReportPingAsync(DiagnosticProbe probe, Task<int?> pingTask,
        IProgress<DiagnosticProbeResult> progress)
    {
        // A null latency means the ping got no reply; any value, including zero, counts as a
        // response.
        var latency = await pingTask.ConfigureAwait(false);
        progress.Report(latency is { } ms
            ? new DiagnosticProbeResult(probe.Id, DiagnosticStatus.Pass, ms, DiagnosticDetail.Responded)
            : new DiagnosticProbeResult(probe.Id, DiagnosticStatus.Fail, null, DiagnosticDetail.NoResponse));
    }

    /*
     * Reachability here means the host answered the ping; the UDP protocols
     * themselves give no reply that could be checked.
     */
    private static async Task ReportUdpAsync(DiagnosticProbe probe, Task<int?> pingTask,
        IProgress<DiagnosticProbeResult> progress)
    {
        var latency = await pingTask.ConfigureAwait(false);
        progress.Report(latency is { } ms
            ? new DiagnosticProbeResult(probe.Id, DiagnosticStatus.Pass, ms, DiagnosticDetail.HostReachable)
            : new DiagnosticProbeResult(probe.Id, DiagnosticStatus.Fail, null, DiagnosticDetail.HostUnreachable));
    }

    private static async Task ReportTcpAsync(string host, DiagnosticProbe probe,
        IProgress<DiagnosticProbeResult> progress, CancellationToken ct)
    {
        // A TCP probe without a port cannot be tested, so it gets Info rather than Fail.
        if (probe.Port is not { } port)
        {
            progress.Report(new DiagnosticProbeResult(
                probe.Id, DiagnosticStatus.Info, null, DiagnosticDetail.NotConfigured));
            return;
        }
        progress.Report(await ProbeTcpAsync(host, port, probe.Id, ct).ConfigureAwait(false));
    }

    private static async Task<DiagnosticProbeResult> ProbeTcpAsync(string host, int port, string id, CancellationToken ct)
    {
        var sw = Stopwatch.StartNew();
        using var client = new TcpClient();
        // Linking lets either the caller's token or the four-second timeout abort the connect.
        using var cts = CancellationTokenSource.CreateLinkedTokenSource(ct);
        cts.CancelAfter(TcpTimeout);
        try
        {
            await client.ConnectAsync(host, port, cts.Token).ConfigureAwait(false);
            sw.Stop();
            return new DiagnosticProbeResult(
                id, DiagnosticStatus.Pass, (int)sw.ElapsedMilliseconds, DiagnosticDetail.Reachable);
        }
        catch (OperationCanceledException)
        {
            // Tells the two cancel sources apart: if the caller cancelled, the exception is
            // rethrown; otherwise only the timeout fired, and the port is reported as silent.
            ct.ThrowIfCancellationRequested();
            return new DiagnosticProbeResult(id, DiagnosticStatus.Fail, null, DiagnosticDetail.NoResponse);
        }
        catch (SocketException)
        {
            // Covers refused or failed connections; other exception types are not caught here.
            return new DiagnosticProbeResult(id, DiagnosticStatus.Fail, null, DiagnosticDetail.NotReachable);
        }
    }

    private static async Task<DiagnosticProbeResult> ResolveAsync(string host, string id, CancellationToken ct)
    {
        // A literal IP needs no lookup; it trivially "resolves" to itself.
        if (IPAddress.TryParse(host, out _))
            return new DiagnosticProbeResult(id, DiagnosticStatus.Pass, 0, DiagnosticDetail.DnsLiteral);

        var sw = Stopwatch.StartNew();
        try
        {
            // The latency covers only the lookup itself.
            var addresses = await Dns.GetHostAddressesAsync(host, ct).ConfigureAwait(false);
            sw.Stop();
            return addresses.Length == 0
                ? new DiagnosticProbeResult(id, DiagnosticStatus.Fail, null, DiagnosticDetail.DnsNoRecords)
                : new DiagnosticProbeResult(id, DiagnosticStatus.Pass, (int)sw.ElapsedMilliseconds, DiagnosticDetail.DnsResolved);
        }
        catch (OperationCanceledException)
        {
            // Rethrown explicitly so that cancellation is never turned into a DnsFailed result.
            throw;
        }
        catch (Exception ex) when (ex is SocketException or ArgumentException)
        {
            // ArgumentException covers host strings the resolver rejects as malformed.
            return new DiagnosticProbeResult(id, DiagnosticStatus.Fail, null, DiagnosticDetail.DnsFailed);
        }
    }

    private static (string Scheme, int Port)? ParseEndpoint(string cipher)
    {
        // Empty or blank settings mean the endpoint was never configured.
        if (string.IsNullOrWhiteSpace(cipher))
            return null;
        try
        {
            return ParseEndpointText(Crypto.DecryptBase64ToString(cipher));
        }
        catch
        {
            // Any exception while decrypting or parsing is treated the same as no configuration
            // and gives null.
            return null;
        }
    }

    internal static (string Scheme, int Port)? ParseEndpointText(string configText)
    {
        var match = EndpointRegex().Match(configText);
        return match.Success
            && int.TryParse(match.Groups["port"].Value, out var port)
            && port is > 0 and <= 65535
            ? (match.Groups["scheme"].Value.ToLowerInvariant(), port)
            : null;
    }

    /// <summary>
    /// The host part is either a bracketed address, which allows IPv6 colons, or a run of
    /// characters without spaces or colons. Only the first match in the text is used.
    /// </summary>
    [GeneratedRegex(@"Endpoint\s*=\s*(?<scheme>tcp|udp)://(?:\[[^\]]+\]|[^\s:]+):(?<port>\d+)", RegexOptions.IgnoreCase)]
    private static partial Regex EndpointRegex();
}
