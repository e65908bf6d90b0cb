namespace SelvoRia.Core;

public enum VpnProtocol
{
    IpSec,
    Pptp,
    FlowTcp,
    WireGuard,
    OpenVpn,
    TlsHttps,
    TlsSmtp,
}

public enum DiagnosticKind
{
    Dns,
    HostPing,
    TcpPort,
    UdpReachability,
}

public enum DiagnosticStatus
{
    Pass,
    Warn,
    Fail,
    Info,
}

/// <summary>
/// Why a probe ended as it did; the interface shows the text under the key "Detail" + the name.
/// </summary>
public enum DiagnosticDetail
{
    DnsResolved,
    DnsLiteral,
    DnsNoRecords,
    DnsFailed,
    Responded,
    NoResponse,
    Reachable,
    NotReachable,
    HostReachable,
    HostUnreachable,
    IkeAnswered,
    NoIkeResponse,
    NotConfigured,
    RecentlyFailed,
}

public enum ConnectionState
{
    Disconnected,
    Connecting,
    Connected,
    Disconnecting,
}

/// <summary>
/// The step a connection is in; apart from None, the interface shows the text under the key of
/// the same name.
/// </summary>
public enum ConnectionStage
{
    None,
    Resolving,
    TlsTunnel,
    Authenticating,
    SettingRoutes,
    ConnectedAdvancedRouting,
    Reconnecting,
}

public enum CountryBlockListProvider
{
    Ipverse,
    IpLocate,
    IpDeny,
}
