using System.Text.Json.Serialization;

namespace SelvoRia.Core;

/// <summary>
/// The manifest's feature block — site-controlled switches for VPN protocols, IP blocklist providers,
/// connection tests and application updates.
/// </summary>
public sealed class FeatureFlags
{
    /// <summary>
    /// Holds every default. Init-only properties mean it cannot be reassigned after construction.
    /// </summary>
    public static readonly FeatureFlags Default = new();

    [JsonPropertyName("version")]
    public int Version { get; init; }

    /// <summary>
    /// Null when the manifest has no update block.
    /// </summary>
    [JsonPropertyName("update")]
    public UpdateInfo? Update { get; init; }

    /// <summary>
    /// Starts as a new instance, so a manifest without this key leaves every protocol enabled
    /// instead of null.
    /// </summary>
    [JsonPropertyName("protocols")]
    public ProtocolFlags Protocols { get; init; } = new();

    [JsonPropertyName("ipLists")]
    public IpListFlags IpLists { get; init; } = new();

    [JsonPropertyName("connectionTests")]
    public ConnectionTestFlags ConnectionTests { get; init; } = new();
}

/// <summary>
/// Application update info: the latest version string, per-architecture package locations and whether the
/// update is mandatory.
/// </summary>
public sealed class UpdateInfo
{
    [JsonPropertyName("latest")]
    public string? Latest { get; init; }

    [JsonPropertyName("x64")]
    public string? X64File { get; init; }

    [JsonPropertyName("arm64")]
    public string? Arm64File { get; init; }

    [JsonPropertyName("mandatory")]
    public bool Mandatory { get; init; }
}

/// <summary>Per-protocol on/off switches; every protocol defaults to enabled.</summary>
public sealed class ProtocolFlags
{
    [JsonPropertyName("ipsec")]
    public bool IpSec { get; init; } = true;

    [JsonPropertyName("pptp")]
    public bool Pptp { get; init; } = true;

    [JsonPropertyName("flowTcp")]
    public bool FlowTcp { get; init; } = true;

    [JsonPropertyName("wireGuard")]
    public bool WireGuard { get; init; } = true;

    [JsonPropertyName("openVpn")]
    public bool OpenVpn { get; init; } = true;

    [JsonPropertyName("tlsHttps")]
    public bool TlsHttps { get; init; } = true;

    [JsonPropertyName("tlsSmtp")]
    public bool TlsSmtp { get; init; } = true;

    /// <summary>
    /// Values not listed here return true, so only the named protocols can be switched off.
    /// </summary>
    public bool IsEnabled(VpnProtocol protocol) => protocol switch
    {
        VpnProtocol.IpSec => IpSec,
        VpnProtocol.Pptp => Pptp,
        VpnProtocol.FlowTcp => FlowTcp,
        VpnProtocol.WireGuard => WireGuard,
        VpnProtocol.OpenVpn => OpenVpn,
        VpnProtocol.TlsHttps => TlsHttps,
        VpnProtocol.TlsSmtp => TlsSmtp,
        _ => true,
    };
}

/// <summary>
/// Per IP-block-list provider on/off switches; a provider is only enabled when its flag is set.
/// </summary>
public sealed class IpListFlags
{
    /// <summary>
    /// Unlike the other flag classes these default to false, so a provider missing from the
    /// manifest stays disabled.
    /// </summary>
    [JsonPropertyName("ipverse")]
    public bool Ipverse { get; init; }

    [JsonPropertyName("ipLocate")]
    public bool IpLocate { get; init; }

    [JsonPropertyName("ipDeny")]
    public bool IpDeny { get; init; }

    /// <summary>
    /// Providers not listed here still return true.
    /// </summary>
    public bool IsEnabled(CountryBlockListProvider provider) => provider switch
    {
        CountryBlockListProvider.Ipverse => Ipverse,
        CountryBlockListProvider.IpLocate => IpLocate,
        CountryBlockListProvider.IpDeny => IpDeny,
        _ => true,
    };
}

/// <summary>Per-diagnostic on/off switches for the connection tests; every test defaults to enabled.</summary>
public sealed class ConnectionTestFlags
{
    /// <summary>
    /// IsEnabled does not read this flag, so callers have to check it separately.
    /// </summary>
    [JsonPropertyName("enabled")]
    public bool Enabled { get; init; } = true;

    [JsonPropertyName("dns")]
    public bool Dns { get; init; } = true;

    [JsonPropertyName("hostPing")]
    public bool HostPing { get; init; } = true;

    [JsonPropertyName("tcpPort")]
    public bool TcpPort { get; init; } = true;

    [JsonPropertyName("udpReachability")]
    public bool UdpReachability { get; init; } = true;

    public bool IsEnabled(DiagnosticKind kind) => kind switch
    {
        DiagnosticKind.Dns => Dns,
        DiagnosticKind.HostPing => HostPing,
        DiagnosticKind.TcpPort => TcpPort,
        DiagnosticKind.UdpReachability => UdpReachability,
        _ => true,
    };
}
