/*
 * Talks to the SelvoRia web service over HTTP and defines the data types its JSON answers are read
 * into. It also copies settings from an older client's user.config into a FlowSettings object,
 * defines event argument types for connection progress, and measures host latency with ICMP ping.
 * ApiClient sends each request relative to one base address. JSON is read with web defaults and a
 * null literal is mapped to a fallback value. The migrator and the ping service turn every
 * exception into a no-op or a null result.
 */
using System.Net.Http;
using System.Security.Cryptography;
using System.Text.Json;
using System.Xml.Linq;

namespace SelvoRia.Core;

/// <summary>
/// The client's calls to the SelvoRia web service: sign-in, the server list and the manifest.
/// </summary>
public sealed class ApiClient
{
    /// <summary>The service's message for an unknown e-mail address or a wrong password.</summary>
    public const string InvalidCredentials = "invalid_credentials";

    /// <summary>The service's message for an account whose e-mail address is not verified yet.</summary>
    public const string EmailNotVerified = "email_not_verified";

    /// <summary>
    /// Web defaults match property names case-insensitively and use camelCase, so a JSON "success"
    /// field fills Success.
    /// </summary>
    private static readonly JsonSerializerOptions WebJson = new(JsonSerializerDefaults.Web);

    private readonly HttpClient _http;

    public ApiClient(string baseAddress)
    {
        _http = new HttpClient { BaseAddress = new Uri(baseAddress), Timeout = TimeSpan.FromSeconds(15) };
    }

    /// <summary>
    /// Signs in; a refusal comes back as an unsuccessful result with the service's message, while
    /// an unreachable service throws HttpRequestException (or TaskCanceledException on a timeout).
    /// </summary>
    public async Task<LoginResult> LoginAsync(string email, string password, CancellationToken ct = default)
    {
        using var form = new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["email"] = email,
            ["password"] = password
        });
        using var response = await _http.PostAsync("login", form, ct).ConfigureAwait(false);
        // A non-2xx status never reads the body, so a 401 becomes the message "HTTP 401" rather
        // than the service's own text.
        if (!response.IsSuccessStatusCode) return LoginResult.Failure($"HTTP {(int)response.StatusCode}");
        await using var body = await response.Content.ReadAsStreamAsync(ct).ConfigureAwait(false);
        // A body that is the JSON literal null becomes a failure, while malformed JSON throws
        // JsonException to the caller.
        return await JsonSerializer.DeserializeAsync<LoginResult>(body, WebJson, ct).ConfigureAwait(false)
               ?? LoginResult.Failure("Empty answer");
    }

    public async Task<IReadOnlyList<ServerInfo>> GetServersAsync(CancellationToken ct = default)
    {
        await using var body = await _http.GetStreamAsync("servers", ct).ConfigureAwait(false);
        // GetStreamAsync throws HttpRequestException on a non-success status, and a null JSON body
        // yields an empty list.
        return await JsonSerializer.DeserializeAsync<List<ServerInfo>>(body, WebJson, ct).ConfigureAwait(false) ?? [];
    }

    public async Task<FeatureFlags> GetFeatureFlagsAsync(CancellationToken ct = default)
    {
        await using var body = await _http.GetStreamAsync("manifest", ct).ConfigureAwait(false);
        // A null JSON body falls back to FeatureFlags.Default.
        return await JsonSerializer.DeserializeAsync<FeatureFlags>(body, WebJson, ct).ConfigureAwait(false) ?? FeatureFlags.Default;
    }
}

/// <summary>
/// Name and Host are required, so an entry missing either one makes deserialization of the whole
/// list throw. FlagName and PingMs have setters and can be filled in after loading.
/// </summary>
public sealed class ServerInfo
{
    public required string Name { get; init; }
    public required string Host { get; init; }
    public string CountryCode { get; init; } = "";
    public string? FlagName { get; set; }
    public int? PingMs { get; set; }
    public double? Lat { get; init; }
    public double? Lng { get; init; }
}

internal static class LegacySettingsMigrator
{
    /// <summary>
    /// A target field changes only when its key exists in the legacy file with a usable value, and
    /// every other field keeps its current value.
    /// </summary>
    public static void TryMigrate(FlowSettings target)
    {
        try
        {
            var configPath = FindLatestLegacyConfig();
            if (configPath is null) return;

            // Reads each setting element's name attribute and its child value element. Two names
            // that differ only in case make ToDictionary throw before any field is set, so nothing
            // is migrated.
            var values = XDocument.Load(configPath).Descendants("setting")
                .Where(s => s.Attribute("name") is not null)
                .ToDictionary(
                    s => s.Attribute("name")!.Value,
                    s => s.Element("value")?.Value ?? "",
                    StringComparer.OrdinalIgnoreCase);

            Set(values, "DeviceID", v => target.DeviceId = v);
            Set(values, "Username", v => target.Username = v);
            Set(values, "Password", v => target.Password = v);
            Set(values, "FlowTCP", v => target.FlowTcp = v);
            Set(values, "FlowUDP", v => target.FlowUdp = v);
            Set(values, "Server", v => target.Server = v);
            // bool.TryParse accepts "True" or "false" in any case, but a value like "1" fails and
            // leaves the field unchanged.
            SetBool(values, "LoggedIn", v => target.LoggedIn = v);
            SetBool(values, "DisableTCP", v => target.DisableTcp = v);
            SetBool(values, "HideTapInstallPrompt", v => target.HideTapInstallPrompt = v);
        }
        catch
        {
            // Settings migration is convenience-only. A bad legacy file must
            // never prevent the new client from opening.
        }
    }

    private static string? FindLatestLegacyConfig()
    {
        var localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        // Returns null without searching when the folder does not exist.
        if (!Directory.Exists(localAppData)) return null;

        // Searches every user.config under local application data whose path mentions SelvoRia and
        // picks the most recently written one, since several client builds may each have left
        // their own folder. Folders that deny listing, as some in every profile do, are skipped.
        return Directory.EnumerateFiles(localAppData, "user.config", new EnumerationOptions { RecurseSubdirectories = true, AttributesToSkip = 0 })
            .Where(p => p.Contains("SelvoRia", StringComparison.OrdinalIgnoreCase))
            .OrderByDescending(File.GetLastWriteTimeUtc)
            .FirstOrDefault();
    }

    private static void Set(IDictionary<string, string> values, string key, Action<string> apply)
    {
        // Skipping empty values keeps a blank legacy entry from overwriting data already in the
        // target.
        if (values.TryGetValue(key, out var value) && !string.IsNullOrEmpty(value)) apply(value);
    }

    private static void SetBool(IDictionary<string, string> values, string key, Action<bool> apply)
    {
        if (values.TryGetValue(key, out var value) && bool.TryParse(value, out var parsed)) apply(parsed);
    }
}

public sealed class LoginResult
{
    public bool Success { get; init; }
    public string? Message { get; init; }
    /// <summary>
    /// These cipher fields arrive as the service sends them and are not decrypted here.
    /// </summary>
    public string? PasswordCipher { get; init; }
    public string? FlowTcpCipher { get; init; }
    public string? FlowUdpCipher { get; init; }
    public bool DisableTcp { get; init; }

    /// <summary>
    /// Builds results for failures detected on the client, such as an HTTP error status or an empty
    /// answer.
    /// </summary>
    public static LoginResult Failure(string message) => new() { Success = false, Message = message };
}

public sealed class ConnectionStateChangedEventArgs : EventArgs
{
    /// <summary>
    /// Stage defaults to None when the caller gives none.
    /// </summary>
    public ConnectionStateChangedEventArgs(ConnectionState state, string statusText, ConnectionStage stage = ConnectionStage.None)
        => (State, StatusText, Stage) = (state, statusText, stage);
    public ConnectionState State { get; }
    public string StatusText { get; }
    public ConnectionStage Stage { get; }
}
public sealed class ConnectionAttemptEventArgs : EventArgs
{
    public ConnectionAttemptEventArgs(VpnProtocol protocol, int attempt, bool started, int exitCode)
        => (Protocol, Attempt, Started, ExitCode) = (protocol, attempt, started, exitCode);
    public VpnProtocol Protocol { get; }
    public int Attempt { get; }
    public bool Started { get; }
    public int ExitCode { get; }
}
public sealed class ConnectionFailureEventArgs : EventArgs
{
    public ConnectionFailureEventArgs(VpnProtocol protocol, string host, string resolvedHost, int exitCode) => (Protocol, Host, ResolvedHost, ExitCode) = (protocol, host, resolvedHost, exitCode);
    public VpnProtocol Protocol { get; } public string Host { get; }
    public string ResolvedHost { get; } public int ExitCode { get; }
}
public sealed class HostDiscoveryFailedEventArgs : EventArgs
{
    /// <summary>
    /// Reports how many hosts were probed and how long the search took before it gave up.
    /// </summary>
    public HostDiscoveryFailedEventArgs(int hostsProbed, TimeSpan elapsed) => (HostsProbed, Elapsed) = (hostsProbed, elapsed);
    public int HostsProbed { get; }
    public TimeSpan Elapsed { get; }
}

public sealed class PingService
{
    /// <summary>
    /// Returns the round-trip time in milliseconds, or null on a non-success status, on any
    /// exception, or on cancellation.
    /// </summary>
    public async Task<int?> PingAsync(string host, int timeoutMs = 3000, CancellationToken ct = default)
    {
        try
        {
            using var p = new System.Net.NetworkInformation.Ping();
            var reply = await p.SendPingAsync(host, timeoutMs).ConfigureAwait(false);
            // The token is checked only after the reply arrives, and the resulting
            // OperationCanceledException is caught below, so a cancelled ping also returns null.
            ct.ThrowIfCancellationRequested();
            return reply.Status == System.Net.NetworkInformation.IPStatus.Success
                   ? (int)reply.RoundtripTime
                   : null;
        }
        catch
        {
            return null;
        }
    }
}
