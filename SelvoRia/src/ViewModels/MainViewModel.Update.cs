using System.Diagnostics;
using System.Runtime.InteropServices;

namespace SelvoRia.ViewModels;

/// <summary>A newer version the manifest offers, with the package for the running architecture.</summary>
public sealed record AvailableUpdate(Version Version, bool Mandatory, string DownloadUrl);

/// <summary>
/// The update offered by the manifest, the version text, and the telemetry the view reports.
/// </summary>
public sealed partial class MainViewModel
{
    private static readonly Version RunningVersion = typeof(MainViewModel).Assembly.GetName().Version ?? new Version(0, 0);

    private static readonly HttpClient UpdateHttp = new() { Timeout = TimeSpan.FromMinutes(10) };

    /// <summary>Raised at start when the manifest names a version newer than the running one.</summary>
    public event EventHandler<AvailableUpdate>? UpdateAvailable;

    public string AppVersionText => $"SelvoRia {RunningVersion.ToString(3)}";

    /// <summary>
    /// Offers the manifest's latest version when it is newer; its package path is resolved
    /// against the web service's address.
    /// </summary>
    private void OfferUpdate()
    {
        var update = Flags.Update;
        if (update is null || !Version.TryParse(update.Latest, out var latest) || latest <= RunningVersion) return;
        var package = RuntimeInformation.ProcessArchitecture == Architecture.Arm64 ? update.Arm64File : update.X64File;
        if (string.IsNullOrWhiteSpace(package)) return;
        var url = new Uri(new Uri(_settings.Settings.ServiceUrl), package).ToString();
        UpdateAvailable?.Invoke(this, new AvailableUpdate(latest, update.Mandatory, url));
    }

    /// <summary>
    /// Downloads the package to the temp folder and starts Windows Installer with it. The manifest
    /// gives no hash, so a download counts as verified when it succeeded, came complete and is not
    /// empty. Answers whether the installer was started.
    /// </summary>
    public async Task<bool> DownloadAndRunUpdateAsync(AvailableUpdate update)
    {
        try
        {
            using var response = await UpdateHttp.GetAsync(update.DownloadUrl);
            // Reading fails on a body cut short of its stated length.
            var package = await response.Content.ReadAsByteArrayAsync();
            if (!response.IsSuccessStatusCode || package.Length == 0) return false;

            var file = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(update.DownloadUrl).LocalPath));
            await File.WriteAllBytesAsync(file, package);
            Process.Start("msiexec.exe", $"/i \"{file}\"").Dispose();
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public void TrackIpv6WarningDecision(string decision, bool remembered) =>
        _telemetry.TrackEvent("ipv6_warning_decision", new Dictionary<string, string>
        {
            ["decision"] = decision,
            ["remembered"] = remembered.ToString().ToLowerInvariant()
        });

    public void TrackIpv6WarningError(Exception ex) => _telemetry.TrackError("ipv6_warning", ex);

    /// <summary>Called once at exit: sends what telemetry can within its short flush.</summary>
    public void Shutdown() => _telemetry.Dispose();
}
