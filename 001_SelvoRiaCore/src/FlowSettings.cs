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

    /// <summary>The SelvoRia web service's base address.</summary>
    public string ServiceUrl { get; set; } = "https://vpn-portal.example/api/";

    /// <summary>The account site, shown behind the sign-in form and opened for signing up.</summary>
    public string AccountUrl { get; set; } = "https://vpn-portal.example/account/";
}
