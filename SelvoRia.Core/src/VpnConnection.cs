/*
 * Runs one tunnel at a time, with a single semaphore as its guard. ConnectAsync, DisconnectAsync
 * and each watch check all take _gate, so a start, a stop and a health check never overlap.
 * StartTunnelAsync resolves the host, reads the default gateways, calls the protocol's starter and
 * then adds the bypass routes. StopTunnelAsync undoes the routes, the tunnel, the helper processes
 * and the per-process work folder, in that order. Helpers launched through Start are kept in
 * _programs, so any one of them exiting counts as a dropped tunnel. Every state change goes
 * through Report, which sets State and raises StateChanged.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace SelvoRia.Core;

/*
 * Brings the tunnel up and down through the Windows program that does it for each protocol:
 * IPSec through Windows' dialer (rasdial.exe) with the phonebook shipped beside the client;
 * WireGuard through WireGuard for Windows' tunnel service with the saved FlowUdp configuration,
 * and FlowTCP the same with the FlowTcp configuration, carried over TCP by udp2tcp.exe; OpenVPN
 * through openvpn.exe, and the TLS HTTPS and TLS SMTP tunnels through openvpn.exe inside an
 * stunnel.exe TLS client to ports 443 and 465 that names the spoof host. The saved IP bypass
 * routes are added beside the default gateway once the tunnel is up. While connected, the tunnel
 * is checked every few seconds, and a dropped one is started again when AutoReconnect is on.
 * Events are raised on the synchronization context the connection was made on.
 */
public sealed partial class VpnConnection : IDisposable
{
    public const string OpenVpnServiceName = "OpenVPNServiceInteractive";

    /// <summary>
    /// This name is used in three places: the WireGuard configuration's file name, the argument to
    /// /uninstalltunnelservice, and the service name that IsUpAsync queries.
    /// </summary>
    private const string TunnelName = "SelvoRia";
    /// <summary>
    /// This is the phonebook entry that rasdial dials and disconnects, and the name IsUpAsync looks
    /// for in rasdial's list of connections.
    /// </summary>
    private const string IpSecEntry = "SelvoRiaIPSecIkev2";
    private const string IpSecPhonebook = "SelvoRiaIPSec.pbk";
    /// <summary>
    /// Plain OpenVPN goes straight to UDP 1194. The TLS variants go to 443 or 465 through a local
    /// stunnel listener instead.
    /// </summary>
    private const int OpenVpnPort = 1194;
    private const int TlsHttpsPort = 443;
    private const int TlsSmtpPort = 465;

    /// <summary>
    /// The delay is awaited outside the gate, so a connect or disconnect can run between two
    /// checks.
    /// </summary>
    private static readonly TimeSpan WatchInterval = TimeSpan.FromSeconds(5);
    /// <summary>
    /// One token with this limit covers both the wait for OpenVPN's completion line and the wait
    /// for its exit.
    /// </summary>
    private static readonly TimeSpan StartTimeout = TimeSpan.FromSeconds(60);
    /// <summary>
    /// A udp2tcp bridge that is still alive after this long is taken as working.
    /// </summary>
    private static readonly TimeSpan StartupGrace = TimeSpan.FromSeconds(1);

    private readonly SettingsStore _settings;
    private readonly Func<string, string> _text;
    private readonly string _programDirectory;
    /// <summary>
    /// Holds the generated configurations, the credentials file and the phonebook copy. The process
    /// id keeps two running clients apart, and StopTunnelAsync deletes the whole folder.
    /// </summary>
    private readonly string _workDirectory = Path.Combine(Path.GetTempPath(), "SelvoRia-" + Environment.ProcessId);
    /// <summary>
    /// Captured on the constructing thread. When it is null, handlers run on whichever thread
    /// raises the event.
    /// </summary>
    private readonly SynchronizationContext? _context = SynchronizationContext.Current;
    private readonly SemaphoreSlim _gate = new(1, 1);
    /// <summary>
    /// Filled only by Start, and emptied after killing in StopTunnelAsync.
    /// </summary>
    private readonly List<Process> _programs = [];
    /// <summary>
    /// Holds the key that route.exe DELETE takes: the network address for an IPv4 route, and the
    /// whole network/prefix text for an IPv6 route.
    /// </summary>
    private readonly List<string> _routes = [];
    /// <summary>
    /// A new source is made after each successful connect. DisconnectAsync and Dispose cancel it to
    /// end WatchAsync.
    /// </summary>
    private CancellationTokenSource? _watch;
    private VpnProtocol _protocol;
    private string _host = "";
    /// <summary>
    /// Reset by ConnectAsync and raised on every start, reconnects and failed lookups included,
    /// then reported through AttemptMade.
    /// </summary>
    private int _attempt;

    /// <param name="text">Gives the status text for a ConnectionState or ConnectionStage name, or ConnectionFailed.</param>
    /// <param name="programDirectory">The client's folder, where the IPSec phonebook and openvpn\ca.crt ship.</param>
    public VpnConnection(SettingsStore settings, Func<string, string> text, string programDirectory)
    {
        _settings = settings;
        _text = text;
        _programDirectory = programDirectory;
    }

    public event EventHandler<ConnectionStateChangedEventArgs>? StateChanged;
    public event EventHandler<ConnectionAttemptEventArgs>? AttemptMade;
    /// <summary>
    /// Raised both for a host that does not resolve (empty address, code -1) and for a tunnel that
    /// fails to start.
    /// </summary>
    public event EventHandler<ConnectionFailureEventArgs>? Failed;
    public event EventHandler<HostDiscoveryFailedEventArgs>? HostDiscoveryFailed;

    /// <summary>
    /// Written only by Report.
    /// </summary>
    public ConnectionState State { get; private set; } = ConnectionState.Disconnected;

    /// <summary>Connects to the host with the protocol; false when it failed, which Failed tells.</summary>
    public async Task<bool> ConnectAsync(VpnProtocol protocol, string host)
    {
        await _gate.WaitAsync();
        try
        {
            // A call while connecting or connected returns false here without raising Failed.
            if (State != ConnectionState.Disconnected) return false;
            (_protocol, _host, _attempt) = (protocol, host, 0);
            // By the time it returns false, StartTunnelAsync has already raised Failed and
            // reported Disconnected.
            if (!await StartTunnelAsync(reconnecting: false)) return false;
            _watch = new CancellationTokenSource();
            // The watch is not awaited. Its first check needs the gate, so it can only run after
            // this method releases it.
            _ = WatchAsync(_watch.Token);
            return true;
        }
        finally
        {
            _gate.Release();
        }
    }

    /// <summary>Takes the tunnel down; during a connect, right after the connect ends.</summary>
    public async Task DisconnectAsync()
    {
        // A disconnect that arrives during a connect waits here until the connect releases the
        // gate.
        await _gate.WaitAsync();
        try
        {
            // Cancelled before the state check. A watch that is waiting on the gate or on its
            // delay then ends with OperationCanceledException.
            _watch?.Cancel();
            if (State == ConnectionState.Disconnected) return;
            Report(ConnectionState.Disconnecting);
            await StopTunnelAsync();
            Report(ConnectionState.Disconnected);
        }
        finally
        {
            _gate.Release();
        }
    }

    private async Task<bool> StartTunnelAsync(bool reconnecting)
    {
        // Counted before resolving, so a failed lookup also uses up an attempt number.
        _attempt++;
        Report(ConnectionState.Connecting, reconnecting ? ConnectionStage.Reconnecting : ConnectionStage.Resolving);
        var address = await ResolveAsync(_host);
        // ResolveAsync has already raised HostDiscoveryFailed and Failed.
        if (address is null)
        {
            Report(ConnectionState.Disconnected, text: _text("ConnectionFailed"));
            return false;
        }

        // Read before the tunnel changes the routing table.
        var gateways = DefaultGateways();
        // Each starter returns 0 once its tunnel is up. Otherwise it returns the program's exit
        // code, or -1 when it times out or the helper never answers.
        int exitCode;
        // Stays true unless a starter throws, so AttemptMade can tell a program that could not
        // start apart from one that failed.
        var started = true;
        try
        {
            exitCode = _protocol switch
            {
                VpnProtocol.IpSec => await DialAsync(address),
                VpnProtocol.WireGuard => await StartWireGuardAsync(address, overTcp: false),
                VpnProtocol.FlowTcp => await StartWireGuardAsync(address, overTcp: true),
                VpnProtocol.OpenVpn => await StartOpenVpnAsync(address, null, ""),
                VpnProtocol.TlsHttps => await StartOpenVpnAsync(address, TlsHttpsPort, _settings.Settings.TlsHttpsHostSpoof),
                VpnProtocol.TlsSmtp => await StartOpenVpnAsync(address, TlsSmtpPort, _settings.Settings.TlsSmtpHostSpoof),
                _ => throw new ArgumentOutOfRangeException(nameof(_protocol), _protocol, "No tunnel for this protocol.")
            };
        }
        catch (Exception ex) when (ex is Win32Exception or FormatException or CryptographicException or IOException)
        {
            // A missing program, or flow settings that do not decrypt into a configuration.
            (started, exitCode) = (false, -1);
        }

        // Raised for every attempt, whether it succeeded or not.
        Raise(AttemptMade, new ConnectionAttemptEventArgs(_protocol, _attempt, started, exitCode));
        if (!started || exitCode != 0)
        {
            // Kills any helper the half-started tunnel left and deletes its work files.
            await StopTunnelAsync();
            Raise(Failed, new ConnectionFailureEventArgs(_protocol, _host, address, exitCode));
            Report(ConnectionState.Disconnected, text: _text("ConnectionFailed"));
            return false;
        }

        // With no bypass routes the stage stays None, so the status text is that of the Connected
        // state itself.
        if (_settings.Settings.IpBypassRoutes.Count == 0)
        {
            Report(ConnectionState.Connected);
            return true;
        }

        Report(ConnectionState.Connecting, ConnectionStage.SettingRoutes);
        await AddRoutesAsync(gateways);
        Report(ConnectionState.Connected, ConnectionStage.ConnectedAdvancedRouting);
        return true;
    }

    private async Task<string?> ResolveAsync(string host)
    {
        // An address literal skips DNS and is passed on exactly as given.
        if (IPAddress.TryParse(host, out _)) return host;
        var elapsed = Stopwatch.StartNew();
        try
        {
            var addresses = await Dns.GetHostAddressesAsync(host);
            // Only the first returned address is used, whether it is IPv4 or IPv6.
            if (addresses.Length > 0) return addresses[0].ToString();
        }
        catch (SocketException)
        {
        }
        // Reports one lookup and the time it took. This is also reached when the lookup succeeded
        // but returned no addresses.
        Raise(HostDiscoveryFailed, new HostDiscoveryFailedEventArgs(1, elapsed.Elapsed));
        Raise(Failed, new ConnectionFailureEventArgs(_protocol, host, "", -1));
        return null;
    }

    private async Task<int> DialAsync(string address)
    {
        Report(ConnectionState.Connecting, ConnectionStage.Authenticating);
        // The dialer writes into its phonebook, so it dials with a copy.
        var phonebook = WorkFile("SelvoRiaIPSec-1.pbk");
        // Overwritten on every attempt, so each dial starts from the shipped phonebook.
        File.Copy(Path.Combine(_programDirectory, IpSecPhonebook), phonebook, overwrite: true);
        var password = Crypto.DecryptBase64ToString(_settings.Settings.Password);
        // /PHONE replaces the entry's address with the resolved one. The exit code is the only
        // result used.
        var result = await RunAsync("rasdial.exe", IpSecEntry, _settings.Settings.Username, password,
            "/PHONE:" + address, "/PHONEBOOK:" + phonebook);
        return result.ExitCode;
    }

    private async Task<int> StartWireGuardAsync(string address, bool overTcp)
    {
        // Only the port comes from the configuration's Endpoint line. The host part is replaced by
        // the resolved address.
        var config = Crypto.DecryptBase64ToString(overTcp ? _settings.Settings.FlowTcp : _settings.Settings.FlowUdp);
        var port = ConnectionDiagnostics.ParseEndpointText(config)?.Port
                   ?? throw new FormatException("The flow configuration names no endpoint.");
        var endpoint = $"{Bracketed(address)}:{port}";
        if (overTcp)
        {
            // WireGuard speaks UDP only: udp2tcp carries it to the server's TCP port.
            var local = $"127.0.0.1:{FreePort(ProtocolType.Udp)}";
            // The bridge is kept in _programs, so if it dies later IsUpAsync sees it.
            var bridge = Start("udp2tcp.exe", "--udp-listen", local, "--tcp-forward", endpoint);
            await Task.WhenAny(bridge.WaitForExitAsync(), Task.Delay(StartupGrace));
            // A bridge that exits within StartupGrace makes its exit code the attempt's result.
            // One still running is taken as listening.
            if (bridge.HasExited) return bridge.ExitCode;
            // WireGuard is then pointed at the bridge's local UDP port instead of the server.
            endpoint = local;
        }

        // Rewrites every Endpoint line, whatever its spacing or letter case.
        config = EndpointLine().Replace(config, "Endpoint = " + endpoint);
        // With RemoteDns off, each DNS line is removed together with its line break, so the tunnel
        // is given no DNS server.
        if (!_settings.Settings.RemoteDns) config = DnsLine().Replace(config, "");
        var path = WorkFile(TunnelName + ".conf");
        File.WriteAllText(path, config);
        Report(ConnectionState.Connecting, ConnectionStage.Authenticating);
        // wireguard.exe installs the tunnel as a service and exits. From then on the tunnel lives
        // in that service, which IsUpAsync queries by name.
        return (await RunAsync("wireguard.exe", "/installtunnelservice", path)).ExitCode;
    }

    private async Task<int> StartOpenVpnAsync(string address, int? tlsPort, string spoofHost)
    {
        // These defaults are for plain OpenVPN: UDP to the resolved address on 1194.
        var (remote, port, proto) = (address, OpenVpnPort, "udp");
        if (tlsPort is { } tls)
        {
            Report(ConnectionState.Connecting, ConnectionStage.TlsTunnel);
            // stunnel listens on this loopback TCP port, and OpenVPN later connects to it.
            var local = FreePort(ProtocolType.Tcp);
            var stunnelConfig = WorkFile("stunnel.conf");
            // When there is no spoof host, the sni line is written empty, so no SNI setting
            // appears in the file.
            File.WriteAllLines(stunnelConfig, new[]
            {
                "[openvpn]",
                "client = yes",
                $"accept = 127.0.0.1:{local}",
                $"connect = {Bracketed(address)}:{tls}",
                string.IsNullOrWhiteSpace(spoofHost) ? "" : $"sni = {spoofHost.Trim()}"
            });
            var stunnel = Start("stunnel.exe", stunnelConfig);
            // Up to 50 connect tries, 200 ms apart, wait for stunnel to accept. A stunnel that
            // exited gives its exit code; one that never listens gives -1.
            if (!await WaitForListenerAsync(stunnel, local)) return stunnel.HasExited ? stunnel.ExitCode : -1;
            (remote, port, proto) = ("127.0.0.1", local, "tcp-client");
        }

        Report(ConnectionState.Connecting, ConnectionStage.Authenticating);
        var credentials = WorkFile("openvpn-auth.txt");
        // The first line is the user name and the second the decrypted password. The file stays in
        // the work folder until StopTunnelAsync deletes it.
        File.WriteAllLines(credentials, new[] { _settings.Settings.Username, Crypto.DecryptBase64ToString(_settings.Settings.Password) });
        var config = WorkFile("SelvoRia.ovpn");
        // When RemoteDns is off, pull-filter drops the DNS options the server pushes. Forward
        // slashes in the paths keep OpenVPN from reading backslashes as escapes.
        File.WriteAllLines(config, new[]
        {
            "client",
            "dev tun",
            $"proto {proto}",
            $"remote {remote} {port}",
            "nobind",
            "persist-key",
            "persist-tun",
            "remote-cert-tls server",
            $"auth-user-pass \"{ConfigPath(credentials)}\"",
            "auth-nocache",
            $"ca \"{ConfigPath(Path.Combine(_programDirectory, "openvpn", "ca.crt"))}\"",
            "verb 3",
            _settings.Settings.RemoteDns ? "" : "pull-filter ignore \"dhcp-option DNS\""
        });

        // OpenVPN stays in _programs and keeps the tunnel for as long as it runs. No separate stop
        // command is needed for it.
        var openVpn = Start("openvpn.exe", "--config", config);
        using var timeout = new CancellationTokenSource(StartTimeout);
        try
        {
            // ReadLineAsync returns null once OpenVPN closes its output, which ends the loop.
            while (await openVpn.StandardOutput.ReadLineAsync(timeout.Token) is { } line)
            {
                if (line.Contains("Initialization Sequence Completed", StringComparison.Ordinal))
                {
                    // The rest of its log is read and dropped, so a full pipe never stalls it.
                    _ = openVpn.StandardOutput.BaseStream.CopyToAsync(Stream.Null);
                    // OpenVPN keeps running at this point. The 0 only means its start completed.
                    return 0;
                }
            }
            // Reached when OpenVPN ended its output without the completion line. Its exit code
            // then becomes the result.
            await openVpn.WaitForExitAsync(timeout.Token);
            return openVpn.ExitCode;
        }
        catch (OperationCanceledException)
        {
            // On timeout the process may still be running. StartTunnelAsync's StopTunnelAsync
            // kills it.
            return -1;
        }
    }

    private async Task AddRoutesAsync((IPAddress? V4, IPAddress? V6) gateways)
    {
        foreach (var route in _settings.Settings.IpBypassRoutes)
        {
            // Entries are expected to carry a slash, as the parser's form gives them.
            var slash = route.IndexOf('/');
            var network = IPAddress.Parse(route[..slash]);
            var prefix = int.Parse(route[(slash + 1)..]);
            string[] arguments = network.AddressFamily == AddressFamily.InterNetwork
                ? gateways.V4 is { } v4 ? ["ADD", network.ToString(), "MASK", Mask(prefix).ToString(), v4.ToString()] : []
                : gateways.V6 is { } v6 ? ["ADD", route, v6.ToString()] : [];
            // A family without a gateway has nowhere to send its bypass routes.
            if (arguments.Length > 0 && (await RunAsync("route.exe", arguments)).ExitCode == 0)
                _routes.Add(arguments[1]);
        }
    }

    /// <summary>Removes routes, the tunnel and its helper programs; used on disconnect, failure and drop.</summary>
    private async Task StopTunnelAsync()
    {
        // Exit codes of DELETE are ignored, and the list is cleared regardless.
        foreach (var route in _routes) await RunAsync("route.exe", "DELETE", route);
        _routes.Clear();
        try
        {
            // The OpenVPN variants need no command here, because killing their processes below
            // ends those tunnels.
            if (_protocol == VpnProtocol.IpSec)
                await RunAsync("rasdial.exe", IpSecEntry, "/DISCONNECT");
            else if (_protocol is VpnProtocol.WireGuard or VpnProtocol.FlowTcp)
                await RunAsync("wireguard.exe", "/uninstalltunnelservice", TunnelName);
        }
        catch (Win32Exception)
        {
            // The program is missing, so it has no tunnel to take down either.
        }

        foreach (var program in _programs)
        {
            // Kills the whole tree, so any child a helper started goes too. Helpers that already
            // exited are only disposed.
            if (!program.HasExited) program.Kill(entireProcessTree: true);
            program.Dispose();
        }
        _programs.Clear();
        // Removes the configurations, the credentials file and the phonebook copy written for this
        // tunnel.
        if (Directory.Exists(_workDirectory)) Directory.Delete(_workDirectory, recursive: true);
    }

    private async Task<bool> IsUpAsync()
    {
        // A dead helper, whether udp2tcp, stunnel or openvpn, counts as a dropped tunnel for every
        // protocol.
        if (_programs.Any(p => p.HasExited)) return false;
        // rasdial without arguments lists the connected entries. The OpenVPN variants rely on the
        // process check alone.
        return _protocol switch
        {
            VpnProtocol.IpSec => (await RunAsync("rasdial.exe")).Output.Contains(IpSecEntry, StringComparison.OrdinalIgnoreCase),
            VpnProtocol.WireGuard or VpnProtocol.FlowTcp => await ServiceControl.IsRunningAsync(WireGuardService),
            _ => true
        };
    }

    /// <summary>
    /// Each check runs under the gate. An OperationCanceledException from the delay or from the
    /// gate wait ends the loop quietly.
    /// </summary>
    private async Task WatchAsync(CancellationToken ct)
    {
        try
        {
            while (true)
            {
                await Task.Delay(WatchInterval, ct);
                await _gate.WaitAsync(ct);
                try
                {
                    // continue still passes through finally, so the gate is released before the
                    // next delay.
                    if (await IsUpAsync()) continue;
                    await StopTunnelAsync();
                    // A dropped tunnel is always cleaned up. It is started again only when
                    // AutoReconnect is on, and a successful reconnect keeps the loop going.
                    if (!_settings.Settings.AutoReconnect || !await StartTunnelAsync(reconnecting: true))
                    {
                        // A failed reconnect has already reported Disconnected, so this check
                        // avoids reporting it twice.
                        if (State != ConnectionState.Disconnected) Report(ConnectionState.Disconnected);
                        return;
                    }
                }
                finally
                {
                    _gate.Release();
                }
            }
        }
        catch (OperationCanceledException)
        {
        }
    }

    private static string WireGuardService => "WireGuardTunnel$" + TunnelName;

    /// <summary>
    /// An explicit text wins. Otherwise the stage's name is looked up, or the state's name when the
    /// stage is None: Report(Connecting, Resolving) asks for "Resolving", and Report(Disconnected)
    /// asks for "Disconnected".
    /// </summary>
    private void Report(ConnectionState state, ConnectionStage stage = ConnectionStage.None, string? text = null)
    {
        State = state;
        Raise(StateChanged, new ConnectionStateChangedEventArgs(state,
            text ?? _text(stage == ConnectionStage.None ? state.ToString() : stage.ToString()), stage));
    }

    private void Raise<T>(EventHandler<T>? handler, T args)
    {
        if (handler is null) return;
        // Posted handlers run later on the captured context, after State has already moved on.
        if (_context is null) handler(this, args);
        else _context.Post(_ => handler(this, args), null);
    }

    private string WorkFile(string name)
    {
        // Created on demand, because StopTunnelAsync deletes the folder after each tunnel.
        Directory.CreateDirectory(_workDirectory);
        return Path.Combine(_workDirectory, name);
    }

    /// <summary>Runs a program to its end and answers its exit code and output.</summary>
    internal static async Task<(int ExitCode, string Output)> RunAsync(string program, params string[] arguments)
    {
        using var process = Process.Start(StartInfo(program, arguments))!;
        // Standard output is read to its end before waiting for exit, so a full pipe cannot block
        // the program.
        var output = await process.StandardOutput.ReadToEndAsync();
        await process.WaitForExitAsync();
        return (process.ExitCode, output);
    }

    /// <summary>Starts a program that runs as long as its part of the tunnel is up.</summary>
    private Process Start(string program, params string[] arguments)
    {
        // Does not wait. Each caller decides how to tell whether the program came up.
        var process = Process.Start(StartInfo(program, arguments))!;
        _programs.Add(process);
        return process;
    }

    private static ProcessStartInfo StartInfo(string program, string[] arguments)
    {
        // Shell execution must be off for output to be redirected. CreateNoWindow keeps console
        // programs hidden.
        var start = new ProcessStartInfo(program) { RedirectStandardOutput = true, UseShellExecute = false, CreateNoWindow = true };
        foreach (var argument in arguments) start.ArgumentList.Add(argument);
        return start;
    }

    private static async Task<bool> WaitForListenerAsync(Process program, int port)
    {
        for (var tries = 0; tries < 50 && !program.HasExited; tries++)
        {
            try
            {
                using var probe = new TcpClient();
                await probe.ConnectAsync(IPAddress.Loopback, port);
                return true;
            }
            catch (SocketException)
            {
                await Task.Delay(200);
            }
        }
        return false;
    }

    /// <summary>
    /// Binding to port 0 lets the system choose a free port. The socket is closed on return, and
    /// the helper is then told to bind that number.
    /// </summary>
    private static int FreePort(ProtocolType protocol)
    {
        using var socket = new Socket(AddressFamily.InterNetwork, protocol == ProtocolType.Tcp ? SocketType.Stream : SocketType.Dgram, protocol);
        socket.Bind(new IPEndPoint(IPAddress.Loopback, 0));
        return ((IPEndPoint)socket.LocalEndPoint!).Port;
    }

    /// <summary>
    /// Takes the first IPv4 and the first IPv6 gateway of the interfaces that are up and not
    /// loopback. Unspecified addresses are skipped, and either result can be null.
    /// </summary>
    private static (IPAddress? V4, IPAddress? V6) DefaultGateways()
    {
        var gateways = NetworkInterface.GetAllNetworkInterfaces()
            .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
            .SelectMany(n => n.GetIPProperties().GatewayAddresses)
            .Select(g => g.Address)
            .Where(a => !a.Equals(IPAddress.Any) && !a.Equals(IPAddress.IPv6Any))
            .ToList();
        return (gateways.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork),
                gateways.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetworkV6));
    }

    /// <summary>
    /// For prefix 24, -1 &lt;&lt; 8 is 0xFFFFFF00, and network order makes it 255.255.255.0. Prefix
    /// 0 is handled apart because C# masks a shift of 32 to 0, which would give 255.255.255.255.
    /// </summary>
    private static IPAddress Mask(int prefix) =>
        new(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(prefix == 0 ? 0 : -1 << (32 - prefix))));

    /// <summary>OpenVPN reads a backslash in its configuration as an escape; Windows takes forward slashes too.</summary>
    private static string ConfigPath(string path) => path.Replace('\\', '/');

    /// <summary>
    /// Any colon is taken to mean an IPv6 literal, which must be bracketed before a port is
    /// appended.
    /// </summary>
    private static string Bracketed(string address) => address.Contains(':') ? $"[{address}]" : address;

    public void Dispose()
    {
        _watch?.Cancel();
        _gate.Dispose();
    }

    /// <summary>
    /// Matches the whole Endpoint line without its line end, so the replacement keeps the line
    /// break.
    /// </summary>
    [GeneratedRegex(@"^\s*Endpoint\s*=.*$", RegexOptions.Multiline | RegexOptions.IgnoreCase)]
    private static partial Regex EndpointLine();

    /// <summary>
    /// Matches the line break as well, so removing a DNS line leaves no blank line behind.
    /// </summary>
    [GeneratedRegex(@"^\s*DNS\s*=.*\r?\n?", RegexOptions.Multiline | RegexOptions.IgnoreCase)]
    private static partial Regex DnsLine();
}
