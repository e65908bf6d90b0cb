/*
 * Checks LocalizedText lookups: a German culture gets German strings, a culture without a table
 * falls back to English, and an unknown key throws instead of yielding a default.
 */
using System.Globalization;
using SelvoRia.Services;

namespace SelvoRia.Client.Tests;

public class LocalizedTextTests
{
    [Fact]
    public void LookupsFallBackThroughTheTablesToEnglish()
    {
        var german = new LocalizedText(new CultureInfo("de-DE"));
        Assert.Equal("Verbinden", german.Connect);
        Assert.Equal("Trennen...", german.Disconnecting);
        Assert.Equal("Erneut verbinden...", german.Reconnecting);
        Assert.StartsWith("Der SelvoRia-Dienst ist nicht erreichbar", german["LoginRetrying"]);
        Assert.Equal("OpenVPN", german.ProtocolOpenVpn);

        // No table exists for Italian, so English is used.
        var unsupported = new LocalizedText(new CultureInfo("it-IT"));
        Assert.Equal("Connect", unsupported.Connect);
        Assert.Equal("Reset", unsupported.Reset);
        Assert.Throws<KeyNotFoundException>(() => unsupported["NoSuchKey"]);
    }
}
