/*
 * Checks the update flow. Each test writes a manifest, starts the WebService stub with --Manifest
 * pointing at it, and collects the offer raised through UpdateAvailable during InitializeAsync.
 * The msiexec program found first on PATH writes a JSON log to the path in MSIEXEC_STUB_LOG, so
 * the existence of that log shows the package was handed over. Offers are compared against the
 * running version, 1.0.0.
 */
using System.Globalization;
using System.Runtime.InteropServices;
using SelvoRia.Core;
using SelvoRia.Services;
using SelvoRia.ViewModels;

namespace SelvoRia.Client.Tests;

/// <summary>
/// The manifest's update offered at start, its package downloaded from the web service
/// stand-in and handed to the msiexec stand-in (stubs/ first on PATH).
/// </summary>
[Collection("web service")]
public sealed class UpdateTests : IDisposable
{
    private readonly string _temp = Directory.CreateTempSubdirectory("selvoria-update-").FullName;
    private readonly string _msiexecLog;
    private StubServer? _service;

    public UpdateTests()
    {
        _msiexecLog = Path.Combine(_temp, "msiexec.json");
        Environment.SetEnvironmentVariable("MSIEXEC_STUB_LOG", _msiexecLog);
    }

    public void Dispose() => _service?.Dispose();

    /// <summary>
    /// The manifest lists one package per architecture, and the offered URL is expected to match
    /// this process's architecture.
    /// </summary>
    private static string Arch => RuntimeInformation.ProcessArchitecture == Architecture.Arm64 ? "arm64" : "x64";

    /// <summary>Starts the client against a stand-in serving this manifest; returns what it offered.</summary>
    private async Task<(MainViewModel Vm, AvailableUpdate? Offer)> StartAsync(string latest, bool mandatory, string package = "SelvoRia")
    {
        var manifest = Path.Combine(_temp, "manifest.json");
        // With three dollar signs, only triple braces interpolate, so the JSON's own braces stay
        // literal.
        File.WriteAllText(manifest, $$$"""{"update":{"mandatory":{{{(mandatory ? "true" : "false")}}},"latest":"{{{latest}}}","x64":"downloads/{{{package}}}-x64.msi","arm64":"downloads/{{{package}}}-arm64.msi"}}""");
        _service = Stubs.Start("WebService", $"--Manifest \"{manifest}\"");
        var settings = new SettingsStore();
        settings.Settings.ServiceUrl = _service.Url + "api/";
        var vm = new MainViewModel(settings, new ApiClient(settings.Settings.ServiceUrl), new PingService(), new FlagProvider(),
            TelemetryService.Create(_temp), new LocalizedText(new CultureInfo("en-US")));
        AvailableUpdate? offer = null;
        vm.UpdateAvailable += (_, u) => offer = u;
        await vm.InitializeAsync();
        return (vm, offer);
    }

    [Fact]
    public async Task ANewerVersionIsOfferedDownloadedAndHandedToWindowsInstaller()
    {
        var (vm, offer) = await StartAsync("1.0.1", true);

        Assert.Equal("SelvoRia 1.0.0", vm.AppVersionText);
        // The offered URL is the service base followed by the manifest's relative downloads path
        // for this architecture.
        Assert.Equal(new AvailableUpdate(new Version(1, 0, 1), true, $"{_service!.Url}api/downloads/SelvoRia-{Arch}.msi"), offer);
        Assert.True(await vm.DownloadAndRunUpdateAsync(offer!));
        // The log can appear after the handover returns, so it is polled for up to ten seconds.
        for (var i = 0; i < 100 && !File.Exists(_msiexecLog); i++) await Task.Delay(100);
        var log = File.ReadAllText(_msiexecLog);
        Assert.Contains($"SelvoRia-{Arch}.msi\"", log);
        Assert.Contains("\"exitCode\": 0", log);
    }

    [Fact]
    public async Task TheRunningVersionIsNotOffered()
    {
        // A manifest naming the running version produces no offer.
        var (_, offer) = await StartAsync("1.0.0", false);

        Assert.Null(offer);
    }

    [Fact]
    public async Task APackageThatCannotBeDownloadedIsNotRun()
    {
        // No package with this name exists under data/downloads, so the download gets a 404 and
        // msiexec never runs.
        var (vm, offer) = await StartAsync("1.1.0", false, package: "SelvoRia-1.1.0");

        Assert.False(await vm.DownloadAndRunUpdateAsync(offer!));
        Assert.False(File.Exists(_msiexecLog));
    }
}
