namespace SelvoRia.Core;

/// <summary>
/// The client's saved settings. The ciphers are kept as the web service sent them, encrypted with
/// <see cref="Crypto"/>.
/// </summary>
public sealed class FlowSettings
{
    public string DeviceId { get; set; } = "";
    public string Username { get; set; } = "";
    public string Password { get; set; } = "";
    public string FlowTcp { get; set; } = "";
    public string FlowUdp { get; set; } = "";
    public string Server { get; set; } = "";
    public bool LoggedIn { get; set; }
    public bool DisableTcp { get; set; }
    public bool HideTapInstallPrompt { get; set; }

    /// <summary>The hosts of the servers the user marked as favourites.</summary>
    public List<string> Favorites { get; set; } = [];

    public VpnProtocol Protocol { get; set; } = VpnProtocol.IpSec;
    public bool RemoteDns { get; set; }
    public bool AutoReconnect { get; set; }
    public string TlsHttpsHostSpoof { get; set; } = "";
    public string TlsSmtpHostSpoof { get; set; } = "";

    /// <summary>Set when the user chose not to be warned again that IPv6 traffic is not protected.</summary>
    public bool IgnoreIpv6Warning { get; set; }

    /// <summary>Addresses and subnets routed outside the tunnel, as IpBypassParser normalises them.</summary>
    public List<string> IpBypassRoutes { get; set; } = [];

    /// <summary>
    /// The country block-list providers' addresses; {0} is the country's lower-case ISO code.
    /// IPLocate serves one list of all countries.
    /// </summary>
    public string IpverseUrl { get; set; } = "https://raw.githubusercontent.com/ipverse/rir-ip/master/country/{0}/ipv4-aggregated.txt";
    public string IpLocateUrl { get; set; } = "https://raw.githubusercontent.com/iplocate/ip-address-databases/main/ip-to-country/ip-to-country.csv";
    public string IpDenyUrl { get; set; } = "https://www.ipdeny.com/ipblocks/data/aggregated/{0}-aggregated.zone";

    /// <summary>The SelvoRia web service's base address.</summary>
    public string ServiceUrl { get; set; } = "https://vpn-portal.example/api/";

    /// <summary>The account site, shown behind the sign-in form and opened for signing up.</summary>
    public string AccountUrl { get; set; } = "https://vpn-portal.example/account/";
}
