/*
 * Connects and disconnects through one VpnConnection, created on first use, after a press passes a
 * chain of checks: a server is chosen, the manifest enables the protocol, the IPv6 warning is
 * confirmed when the route service is down, and the OpenVPN service runs for the protocols that
 * need it. The connection's events feed ConnectionState and StatusText back, send telemetry, and
 * set or clear _lastFailedProtocol, which the connection helper reads to mark a recently failed
 * protocol. The setting properties write through SetSetting, which saves the store only when the
 * value changed.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SelvoRia.Core;
using SelvoRia.Services;

namespace SelvoRia.ViewModels;

/// <summary>Connecting and disconnecting with the chosen protocol, and the connection's settings.</summary>
public sealed partial class MainViewModel
{
    /// <summary>SelvoRia's route service; without it IPv6 traffic bypasses the tunnel.</summary>
    internal const string RouteServiceName = "SelvoRiaRouteService";

    /// <summary>
    /// Filled by Connection on first use, so the event handlers in CreateConnection are attached
    /// once; Logout uses this field directly and creates no connection when none exists.
    /// </summary>
    private VpnConnection? _connection;

    /// <summary>Asks the user whether to connect without IPv6 protection; set by the view.</summary>
    public Func<CancellationToken, Task<bool>>? ConfirmIpv6Warning { get; set; }

    /// <summary>Raised when OpenVPN's service must be started before OpenVPN can connect.</summary>
    public event EventHandler? OpenVpnServiceConsentNeeded;

    /// <summary>Raised with the text of a failed connection, for an error dialog.</summary>
    public event EventHandler<string>? VpnErrorOccurred;

    /// <summary>
    /// The three dependent properties hold no state of their own; each read rebuilds ConnectionUi
    /// from this value, so these notifications are what refresh them.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ConnectLabel), nameof(IsTransitioning), nameof(IsConnectActionEnabled))]
    public partial ConnectionState ConnectionState { get; set; }

    public string ConnectLabel => ConnectionUi.Label;
    public bool IsTransitioning => ConnectionUi.IsActivityVisible;
    public bool IsConnectActionEnabled => ConnectionUi.IsActionEnabled;

    public bool IsIpSecEnabled => Flags.Protocols.IsEnabled(VpnProtocol.IpSec);
    public bool IsFlowTcpEnabled => Flags.Protocols.IsEnabled(VpnProtocol.FlowTcp);
    public bool IsWireGuardEnabled => Flags.Protocols.IsEnabled(VpnProtocol.WireGuard);
    public bool IsOpenVpnEnabled => Flags.Protocols.IsEnabled(VpnProtocol.OpenVpn);
    public bool IsTlsHttpsEnabled => Flags.Protocols.IsEnabled(VpnProtocol.TlsHttps);
    public bool IsTlsSmtpEnabled => Flags.Protocols.IsEnabled(VpnProtocol.TlsSmtp);

    public bool RemoteDns
    {
        get => _settings.Settings.RemoteDns;
        set => SetSetting(_settings.Settings.RemoteDns, value, (s, v) => s.RemoteDns = v);
    }

    public bool AutoReconnect
    {
        get => _settings.Settings.AutoReconnect;
        set => SetSetting(_settings.Settings.AutoReconnect, value, (s, v) => s.AutoReconnect = v);
    }

    public string TlsHttpsHostSpoof
    {
        get => _settings.Settings.TlsHttpsHostSpoof;
        set => SetSetting(_settings.Settings.TlsHttpsHostSpoof, value, (s, v) => s.TlsHttpsHostSpoof = v);
    }

    public string TlsSmtpHostSpoof
    {
        get => _settings.Settings.TlsSmtpHostSpoof;
        set => SetSetting(_settings.Settings.TlsSmtpHostSpoof, value, (s, v) => s.TlsSmtpHostSpoof = v);
    }

    /// <summary>
    /// A new state each read, built from the current ConnectionState and the four localized labels.
    /// </summary>
    private ConnectionUiState ConnectionUi =>
        ConnectionUiState.For(ConnectionState, Text.Connect, Text.Connecting, Text.Disconnect, Text.Disconnecting);

    private VpnConnection Connection => _connection ??= CreateConnection();

    /// <summary>
    /// Concurrent runs let a second press reach the disconnect branch while a connect is still
    /// awaited.
    /// </summary>
    [RelayCommand(AllowConcurrentExecutions = true)]
    private async Task ToggleConnectAsync()
    {
        // Every state but Disconnected, connecting included, turns the press into a disconnect.
        if (ConnectionState != ConnectionState.Disconnected)
        {
            await Connection.DisconnectAsync();
            return;
        }
        if (SelectedServer is not { } server)
        {
            StatusText = Text.PleaseSelectServer;
            return;
        }
        var protocol = SelectedProtocol;
        if (!Flags.Protocols.IsEnabled(protocol))
        {
            StatusText = Text.ProtocolUnavailable;
            return;
        }
        // The conditions short-circuit: with the warning ignored or no confirm callback set, the
        // route service is not queried; when it is running, the user is not asked. A refusal ends
        // the connect.
        if (!_settings.Settings.IgnoreIpv6Warning && ConfirmIpv6Warning is { } confirm
            && !await ServiceControl.IsRunningAsync(RouteServiceName) && !await confirm(CancellationToken.None))
            return;
        // These three protocols need OpenVPN's service; when it is not running the connect stops
        // here and the view is told through the event instead.
        if (protocol is VpnProtocol.OpenVpn or VpnProtocol.TlsHttps or VpnProtocol.TlsSmtp
            && !await ServiceControl.IsRunningAsync(VpnConnection.OpenVpnServiceName))
        {
            OpenVpnServiceConsentNeeded?.Invoke(this, EventArgs.Empty);
            return;
        }
        await Connection.ConnectAsync(protocol, server.Host);
    }

    /// <summary>Starts OpenVPN's service after the user agreed; true when it runs.</summary>
    public Task<bool> StartOpenVpnServiceAsync() => ServiceControl.StartAsync(VpnConnection.OpenVpnServiceName);

    /// <summary>The user chose not to be warned again that IPv6 traffic is not protected.</summary>
    public void RememberIpv6ProtectionWarningChoice()
    {
        _settings.Settings.IgnoreIpv6Warning = true;
        _settings.Save();
    }

    private VpnConnection CreateConnection()
    {
        var connection = new VpnConnection(_settings, key => Text[key], AppPaths.BaseDirectory);
        connection.StateChanged += (_, e) =>
        {
            ConnectionState = e.State;
            StatusText = e.StatusText;
        };
        // An attempt that started and exited with code 0 clears the failed protocol, so the
        // connection helper may recommend it again.
        connection.AttemptMade += (_, e) =>
        {
            if (e.Started && e.ExitCode == 0) _lastFailedProtocol = null;
            _telemetry.TrackEvent("vpn_connect_attempt", new Dictionary<string, string>
            {
                ["protocol"] = e.Protocol.ToString(),
                ["attempt"] = e.Attempt.ToString(),
                ["started"] = e.Started.ToString().ToLowerInvariant(),
                ["exitCode"] = e.ExitCode.ToString()
            });
        };
        // Remembering the protocol lets ApplyDiagnosticResult downgrade a passing row for it to a
        // warning.
        connection.Failed += (_, e) =>
        {
            _lastFailedProtocol = e.Protocol;
            _telemetry.TrackError("vpn_connect", null, new Dictionary<string, string>
            {
                ["protocol"] = e.Protocol.ToString(),
                ["exitCode"] = e.ExitCode.ToString()
            });
            VpnErrorOccurred?.Invoke(this, $"{Text.ConnectionFailed} ({e.ExitCode})\n\n{Text.ConnectionFailedTips}");
        };
        // Sent as measurements rather than properties: the number of hosts probed and the elapsed
        // milliseconds.
        connection.HostDiscoveryFailed += (_, e) => _telemetry.TrackEvent("vpn_host_discovery_failed", null,
            new Dictionary<string, double> { ["hostsProbed"] = e.HostsProbed, ["elapsedMs"] = e.Elapsed.TotalMilliseconds });
        return connection;
    }

    /// <summary>
    /// The toolkit's SetProperty compares current with value, applies the change to the settings
    /// object and raises PropertyChanged under the caller's name only when they differ; setting
    /// RemoteDns to its present value therefore saves nothing.
    /// </summary>
    private void SetSetting<T>(T current, T value, Action<FlowSettings, T> apply, [System.Runtime.CompilerServices.CallerMemberName] string? name = null)
    {
        if (SetProperty(current, value, _settings.Settings, apply, name)) _settings.Save();
    }
}
