/*
 * Exercises MainViewModel's connection helper, country block-list import and bypass-route editing.
 * Each test saves the settings it needs before it builds the view model. Block-list tests start
 * the BlockLists and WebService stub processes, and every test checks what was persisted through a
 * fresh SettingsStore. The xUnit collection keeps these tests from running in parallel with the
 * others that share the settings file.
 */
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using SelvoRia.Core;
using SelvoRia.Services;
using SelvoRia.ViewModels;

namespace SelvoRia.Client.Tests;

/// <summary>The connection helper and the advanced screen (they share the settings file with the sign-in tests).</summary>
[Collection("web service")]
public sealed class AdvancedTests
{
    /// <summary>Runs what is posted at once, as the view's thread would in its turn.</summary>
    private sealed class Inline : SynchronizationContext
    {
        /// <summary>
        /// Running the callback on the posting thread lets the view model's posted row updates
        /// finish within the awaited task, so the rows can be read right after the await without a
        /// message loop.
        /// </summary>
        public override void Post(SendOrPostCallback d, object? state) => d(state);
    }

    /// <summary>
    /// With no URL given, the view model points at a loopback port whose probe listener was already
    /// stopped, so no service answers there.
    /// </summary>
    private static MainViewModel NewViewModel(string? serviceUrl = null) =>
        Stubs.NewViewModel(serviceUrl ?? $"http://127.0.0.1:{Stubs.FreePort()}/api/");

    [Fact]
    public async Task TheConnectionHelperShowsARowAProbeAndRecommendsTheFirstProtocolThatPassed()
    {
        // Port 0 lets the system pick a free port; this listener gives the FlowTCP probe an
        // endpoint that accepts connections.
        using var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var store = new SettingsStore();
        // The flow configuration is saved encrypted, as sign-in stores it, and its Endpoint line
        // names the listener's port so the FlowTcp row can pass.
        store.Settings.FlowTcp = Crypto.EncryptStringToBase64($"Endpoint = tcp://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}");
        store.Settings.FlowUdp = "";
        store.Save();
        var vm = NewViewModel();
        // A starting index different from both possible recommendations (1 and 2), so the change
        // made by UseRecommendedProtocolCommand shows.
        vm.SelectedProtocolIndex = 5;
        vm.ActiveScreen = MainScreen.ConnectionHelper;
        // As a failed IPSec connection leaves it.
        typeof(MainViewModel).GetField("_lastFailedProtocol", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(vm, VpnProtocol.IpSec);

        // The inline context is current only while RunDiagnosticsOnAsync starts, which is when its
        // posts are captured; restoring the previous one before the await keeps it out of later
        // tests.
        var previous = SynchronizationContext.Current;
        SynchronizationContext.SetSynchronizationContext(new Inline());
        // Probing a literal address is why the dns row reports that the host is a literal address.
        var run = vm.RunDiagnosticsOnAsync("127.0.0.1");
        SynchronizationContext.SetSynchronizationContext(previous);
        await run;

        Assert.Equal(["dns", "ping", "IpSec", "OpenVpn", "WireGuard", "FlowTcp", "TlsHttps", "TlsSmtp"], vm.DiagnosticRows.Select(r => r.Id));
        var rows = vm.DiagnosticRows.ToDictionary(r => r.Id);
        Assert.Equal(("DNS resolution", "DNS", "Host is a literal address"), (rows["dns"].Label, rows["dns"].Transport, rows["dns"].Detail));
        // ProtocolIndex ties a row to the protocol selector, and the recommendation is applied
        // through it.
        Assert.Equal(("FlowTCP", 1, DiagnosticRowState.Pass, "Reachable"),
            (rows["FlowTcp"].Label, rows["FlowTcp"].ProtocolIndex, rows["FlowTcp"].State, rows["FlowTcp"].Detail));
        // The SMTP TLS probe is expected to find nothing accepting on loopback.
        Assert.Equal((DiagnosticRowState.Fail, "Not reachable"), (rows["TlsSmtp"].State, rows["TlsSmtp"].Detail));
        // The UDP protocols count as reachable when the host answers the ping, and then IPSec, which
        // failed last, is marked; nothing listens on OpenVPN's port.
        var pinged = rows["ping"].State == DiagnosticRowState.Pass;
        // Whether ping passes depends on the machine running the test, so the expectations branch
        // on the ping row.
        Assert.Equal(pinged ? "Recently failed to connect" : "Host unreachable", rows["IpSec"].Detail);
        // Worked case: if ping passes, IpSec is marked as recently failed and OpenVpn finds no
        // listener, so WireGuard (index 2) is the first usable protocol; otherwise the UDP rows
        // fail and FlowTCP (index 1) is recommended.
        var (name, index) = pinged ? ("WireGuard", 2) : ("FlowTCP", 1);
        Assert.Equal((true, $"Recommended: {name}", false), (vm.HasRecommendation, vm.RecommendationText, vm.IsDiagnosticsRunning));

        // Applying the recommendation sets the protocol index and returns to the main screen.
        vm.UseRecommendedProtocolCommand.Execute(null);
        Assert.Equal((index, MainScreen.Main), (vm.SelectedProtocolIndex, vm.ActiveScreen));
    }

    [Fact]
    public async Task ACountryBlockListReplacesOrIsAppendedToTheBypassList()
    {
        using var providers = Stubs.Start("BlockLists");
        using var service = Stubs.Start("WebService");
        var store = new SettingsStore();
        // The {0} in each provider URL takes the selected country's code.
        store.Settings.IpverseUrl = providers.Url + "ipverse/country/{0}/ipv4-aggregated.txt";
        store.Settings.IpLocateUrl = providers.Url + "iplocate/ip-to-country.csv";
        store.Settings.IpDenyUrl = providers.Url + "ipdeny/{0}-aggregated.zone";
        store.Save();
        var vm = NewViewModel(service.Url + "api/");
        await vm.InitializeAsync();
        // Countries come from the app's own countryInfo.txt, so the codes and names match what the
        // app shows.
        var countries = CountryBlockList.ParseCountries(File.ReadAllText(Path.Combine(Stubs.RepositoryRoot, "SelvoRia", "src", "countryInfo.txt")));
        // The default import mode replaces this route, so after the first import only the three
        // German networks are saved.
        vm.IpBypassRoutes = "10.0.0.0/8";

        Assert.Equal(["ipverse", "IPLocate", "IPdeny"], vm.BlockListProviders.Select(p => p.ToString()));
        vm.SelectedBlockListProvider = vm.BlockListProviders[0];
        vm.SelectedCountry = countries.Single(c => c.Code == "DE");
        await vm.DownloadCountryBlockListCommand.ExecuteAsync(null);
        Assert.Equal("Added 3 routes for Germany.", vm.BlockListStatus);
        Assert.Equal(["2.160.0.0/12", "46.80.0.0/12", "5.144.0.0/14"], new SettingsStore().Settings.IpBypassRoutes);

        vm.SelectedBlockListProvider = vm.BlockListProviders[1];
        // The second import mode appends: 3 saved routes plus 3 for France gives 6, and IPLocate's
        // CSV also brings an IPv6 network.
        vm.SelectedBlockListImportMode = vm.BlockListImportModes[1];
        vm.SelectedCountry = countries.Single(c => c.Code == "FR");
        await vm.DownloadCountryBlockListCommand.ExecuteAsync(null);
        Assert.Equal("Added 3 routes for France.", vm.BlockListStatus);
        var saved = new SettingsStore().Settings.IpBypassRoutes;
        Assert.Equal(6, saved.Count);
        Assert.Contains("2a01:cb00::/24", saved);
        // After an import, the text box shows the saved routes, one per line.
        Assert.Equal(string.Join(Environment.NewLine, saved), vm.IpBypassRoutes);

        vm.SelectedBlockListProvider = vm.BlockListProviders[2];
        // The stub data holds no networks for AQ, so IPdeny answers 404; the failure leaves the
        // saved list unchanged and enables downloading again.
        vm.SelectedCountry = countries.Single(c => c.Code == "AQ");
        await vm.DownloadCountryBlockListCommand.ExecuteAsync(null);
        Assert.Equal(("Could not download the country block list.", true), (vm.BlockListStatus, vm.IsBlockListNotDownloading));
        Assert.Equal(saved, new SettingsStore().Settings.IpBypassRoutes);
    }

    [Fact]
    public void ABadBypassEntryIsShownAndNotSaved()
    {
        var vm = NewViewModel();
        vm.IpBypassRoutes = "192.168.1.10\r10.1.2.77/24";
        Assert.Equal($"10.1.2.0/24{Environment.NewLine}192.168.1.10/32", vm.IpBypassRoutes);

        // One invalid entry keeps the typed text as it is, reports that entry, and leaves the last
        // valid list saved.
        vm.IpBypassRoutes = "10.0.0.1\rnot-an-ip";
        Assert.Equal("10.0.0.1\rnot-an-ip", vm.IpBypassRoutes);
        Assert.Equal("'not-an-ip' is not a valid IP address or subnet.", vm.BlockListStatus);
        Assert.Equal(["10.1.2.0/24", "192.168.1.10/32"], new SettingsStore().Settings.IpBypassRoutes);

        // Reset clears the text, the status and the saved list.
        vm.ResetIpBypassCommand.Execute(null);
        Assert.Equal(("", ""), (vm.IpBypassRoutes, vm.BlockListStatus));
        Assert.Empty(new SettingsStore().Settings.IpBypassRoutes);
    }
}
