using System.Text.Json;

namespace SelvoRia.Services;

/// <summary>
/// The Application Insights settings in AzureInsights.json beside the executable. Events go to
/// the ingestion endpoint's v2/track address; without a key nothing is sent.
/// </summary>
public sealed class TelemetryConfiguration
{
    public string InstrumentationKey { get; init; } = "";

    public Uri? TrackEndpoint { get; init; }

    /// <summary>The key that pseudonymises user names; see <see cref="UserPseudonymizer"/>.</summary>
    public string? UsernameHashKey { get; init; }

    /// <summary>Reads the file; a missing or unreadable file throws.</summary>
    public static TelemetryConfiguration Load(string path)
    {
        using var document = JsonDocument.Parse(File.ReadAllText(path));
        var root = document.RootElement;
        string? Read(string name) => root.TryGetProperty(name, out var value) ? value.GetString() : null;

        var ingestion = Read("IngestionEndpoint");
        return new TelemetryConfiguration
        {
            InstrumentationKey = Read("InstrumentationKey") ?? "",
            TrackEndpoint = string.IsNullOrWhiteSpace(ingestion) ? null : new Uri(new Uri(ingestion), "v2/track"),
            UsernameHashKey = Read("UsernameHashKey")
        };
    }
}
