/*
 * Queues usage events and error reports in memory and posts them in batches to an Application
 * Insights track endpoint from one background loop. Enqueue scrubs names and properties, stamps
 * the current pseudonymous user and time, and releases a semaphore. SenderLoopAsync then takes up
 * to 32 items and retries a failed batch with growing delays. A shared counter limits items queued
 * or still being sent, and Dispose tries one final short send before stopping the loop.
 */
using System.Collections.Concurrent;
using System.Net.Http;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using SelvoRia.Core;

namespace SelvoRia.Services;

/// <summary>
/// Minimal Application Insights client.
/// </summary>
public sealed class TelemetryService : IDisposable
{
    /// <summary>
    /// Limits items queued plus items taken but not yet completed, because _count is only lowered
    /// when a batch is completed.
    /// </summary>
    private const int Capacity = 256;
    private const int BatchSize = 32;
    private const int MaxSendAttempts = 8;

    /// <summary>
    /// Matches e-mail-like text so that Clean can replace it with "[email]" in event names,
    /// property keys and property values.
    /// </summary>
    private static readonly Regex EmailPattern = new(
        @"[A-Z0-9._%+\-]+@[A-Z0-9.\-]+\.[A-Z]{2,}",
        RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

    private const int MaxValueLength = 512;

    private readonly HttpClient _http;
    private readonly ConcurrentQueue<TelemetryItem> _queue = new();
    /// <summary>
    /// Released once for each queued item; the sender waits on it for at most two seconds at a
    /// time.
    /// </summary>
    private readonly SemaphoreSlim _signal = new(0);
    private readonly CancellationTokenSource _stop = new();
    private readonly Task _sender;
    private readonly Uri? _trackEndpoint;
    private readonly string _instrumentationKey;
    private readonly string _hashKey;
    private readonly string _sessionId = Guid.NewGuid().ToString("N");
    private readonly string _version = Assembly.GetExecutingAssembly().GetName().Version?.ToString() ?? "unknown";
    private int _count;
    /// <summary>
    /// Set to 1 by the first Dispose; Enqueue drops items once it is set.
    /// </summary>
    private int _disposed;
    private string _userId = "";

    private TelemetryService(TelemetryConfiguration configuration)
    {
        _instrumentationKey = configuration.InstrumentationKey;
        _trackEndpoint = configuration.TrackEndpoint;
        _hashKey = configuration.UsernameHashKey ?? "";
        _http = new HttpClient { Timeout = TimeSpan.FromSeconds(3) };
        // The sender loop starts as soon as the instance exists, even when telemetry is disabled.
        _sender = Task.Run(SenderLoopAsync);
    }

    public bool IsEnabled => _trackEndpoint != null && !string.IsNullOrWhiteSpace(_instrumentationKey);

    public static TelemetryService Create(string baseDirectory)
    {
        // Any exception while loading the settings file falls back to a default configuration
        // instead of throwing to the caller.
        try { return new TelemetryService(TelemetryConfiguration.Load(Path.Combine(baseDirectory, "AzureInsights.json"))); }
        catch (Exception) { return new TelemetryService(new TelemetryConfiguration()); }
    }

    public void SetUser(string username)
    {
        try
        {
            // Only items queued after this call carry the new value, because Enqueue copies
            // _userId into each item. On failure the user is cleared.
            _userId = UserPseudonymizer.Create(username, _hashKey);
        }
        catch
        {
            _userId = "";
        }
    }

    public void TrackEvent(string name, IReadOnlyDictionary<string, string>? properties = null,
        IReadOnlyDictionary<string, double>? measurements = null)
        => Enqueue(name, properties, measurements);

    public void TrackError(string operation, Exception? exception = null,
        IReadOnlyDictionary<string, string>? properties = null, bool fatal = false)
    {
        // Works on a copy so the caller's dictionary is left unchanged. The operation and fatal
        // keys overwrite caller keys of the same name.
        var payload = new Dictionary<string, string>(properties ?? new Dictionary<string, string>())
        {
            ["operation"] = operation,
            ["fatal"] = fatal.ToString().ToLowerInvariant()
        };
        if (exception != null)
        {
            payload["exceptionType"] = exception.GetType().FullName!;
            // Formats the HResult as eight hex digits, so -2147024809 becomes "80070057".
            payload["hresult"] = exception.HResult.ToString("X8");
            payload["origin"] = exception.TargetSite?.DeclaringType?.FullName!;
        }

        Enqueue(fatal ? "app_crash" : "app_error", payload, null);
    }

    private void Enqueue(string name, IReadOnlyDictionary<string, string>? properties,
        IReadOnlyDictionary<string, double>? measurements)
    {
        try
        {
            if (!IsEnabled || Volatile.Read(ref _disposed) != 0) return;
            // Reserves a slot before queuing. For example, with 256 items held, the next call
            // raises the count to 257, sees it is over Capacity, and lowers it again.
            if (Interlocked.Increment(ref _count) > Capacity)
            {
                Interlocked.Decrement(ref _count);
                return;
            }

            _queue.Enqueue(new TelemetryItem(
                Clean(name),
                Clean(properties),
                measurements,
                _userId,
                DateTimeOffset.UtcNow));
            _signal.Release();
        }
        catch
        {
            // Gives back the slot reserved above if building or queuing the item throws.
            if (Volatile.Read(ref _count) > 0) Interlocked.Decrement(ref _count);
        }
    }

    private async Task SenderLoopAsync()
    {
        // A batch that failed stays here across iterations, so the same items are sent again.
        List<TelemetryItem>? pending = null;
        var failedAttempts = 0;

        while (!_stop.IsCancellationRequested)
        {
            try
            {
                if (pending == null)
                {
                    // A timeout does not throw, so TakeBatch still runs and can pick up items even
                    // when the semaphore count and the queue disagree.
                    await _signal.WaitAsync(TimeSpan.FromSeconds(2), _stop.Token).ConfigureAwait(false);
                    pending = TakeBatch();
                    if (pending.Count == 0) { pending = null; continue; }
                }

                await SendBatchAsync(pending, _stop.Token).ConfigureAwait(false);
                // Runs for both Accepted and Rejected outcomes, so a batch rejected as
                // non-transient is dropped rather than retried.
                CompleteBatch(pending);
                pending = null;
                failedAttempts = 0;
            }
            catch (OperationCanceledException) when (_stop.IsCancellationRequested)
            {
                break;
            }
            catch (Exception)
            {
                failedAttempts++;
                // A failure with no batch taken, or the eighth failure of one batch, resets the
                // state instead of waiting.
                if (pending == null || failedAttempts >= MaxSendAttempts)
                {
                    if (pending != null) CompleteBatch(pending);
                    pending = null;
                    failedAttempts = 0;
                    continue;
                }

                var delay = RetryDelay(failedAttempts);
                try { await Task.Delay(delay, _stop.Token).ConfigureAwait(false); }
                catch (OperationCanceledException) when (_stop.IsCancellationRequested) { break; }
            }
        }
    }

    private List<TelemetryItem> TakeBatch()
    {
        var batch = new List<TelemetryItem>(BatchSize);
        while (batch.Count < BatchSize && _queue.TryDequeue(out var item)) batch.Add(item);
        return batch;
    }

    /// <summary>
    /// The delay doubles from one second and is capped at 30. Before the eighth attempt the waits
    /// are 1, 2, 4, 8, 16, 30 and 30 seconds.
    /// </summary>
    private static TimeSpan RetryDelay(int failedAttempts)
        => TimeSpan.FromSeconds(Math.Min(30, Math.Pow(2, failedAttempts - 1)));

    /// <summary>
    /// Frees the Capacity slots of every item in the batch, whether it was delivered or not.
    /// </summary>
    private void CompleteBatch(IReadOnlyCollection<TelemetryItem> batch)
        => Interlocked.Add(ref _count, -batch.Count);

    private async Task<SendOutcome> SendBatchAsync(IReadOnlyList<TelemetryItem> batch, CancellationToken ct)
    {
        if (_trackEndpoint == null || string.IsNullOrWhiteSpace(_instrumentationKey))
            return SendOutcome.Rejected;

        var envelopes = new List<object>(batch.Count);
        foreach (var item in batch)
        {
            // Adds session, version and platform context to each item's properties. These keys
            // overwrite caller properties with the same names.
            var properties = new Dictionary<string, string>(item.Properties)
            {
                ["sessionId"] = _sessionId,
                ["appVersion"] = _version,
                ["osVersion"] = Environment.OSVersion.VersionString,
                ["architecture"] = RuntimeInformation.ProcessArchitecture.ToString()
            };
            if (!string.IsNullOrEmpty(item.UserId)) properties["userHash"] = item.UserId;

            envelopes.Add(new
            {
                name = "Microsoft.ApplicationInsights.Event",
                time = item.Timestamp.ToString("O"),
                iKey = _instrumentationKey,
                tags = new Dictionary<string, string>
                {
                    ["ai.session.id"] = _sessionId,
                    ["ai.user.id"] = item.UserId,
                    ["ai.application.ver"] = _version,
                    ["ai.cloud.role"] = "SelvoRia.Windows"
                },
                data = new
                {
                    baseType = "EventData",
                    baseData = new
                    {
                        ver = 2,
                        name = item.Name,
                        properties,
                        measurements = item.Measurements
                    }
                }
            });
        }

        // Builds newline-delimited JSON with one serialized envelope per line, which matches the
        // x-json-stream content type.
        var body = string.Join('\n', envelopes.Select(e => JsonSerializer.Serialize(e)));
        using var content = new StringContent(body, Encoding.UTF8, "application/x-json-stream");
        using var response = await _http.PostAsync(_trackEndpoint, content, ct).ConfigureAwait(false);

        if (response.IsSuccessStatusCode) return SendOutcome.Accepted;

        var statusCode = (int)response.StatusCode;
        // Status 408, 429 or any 5xx throws, so the sender loop retries the batch. Any other
        // non-success status returns Rejected.
        var transient = statusCode is 408 or 429 || statusCode >= 500;
        if (transient)
            throw new HttpRequestException($"Transient Application Insights response: HTTP {statusCode}");

        return SendOutcome.Rejected;
    }

    private static Dictionary<string, string> Clean(IReadOnlyDictionary<string, string>? source)
    {
        var result = new Dictionary<string, string>(StringComparer.Ordinal);
        if (source == null) return result;
        foreach (var pair in source)
        {
            // Skips pairs with a blank key or null value. Two keys that clean to the same text
            // keep the later value.
            if (string.IsNullOrWhiteSpace(pair.Key) || pair.Value == null) continue;
            result[Clean(pair.Key)] = Clean(pair.Value);
        }
        return result;
    }

    private static string Clean(string value)
    {
        var cleaned = EmailPattern.Replace(value, "[email]");
        var profile = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
        // Hides the user profile path, matched case-insensitively, in any value.
        if (!string.IsNullOrEmpty(profile)) cleaned = cleaned.Replace(profile, "[profile]", StringComparison.OrdinalIgnoreCase);
        cleaned = cleaned.Replace('\r', ' ').Replace('\n', ' ');
        // Truncates after the replacements. A 600-character value keeps its first 512 characters.
        return cleaned.Length > MaxValueLength ? cleaned[..MaxValueLength] : cleaned;
    }

    public void Dispose()
    {
        // Only the first call continues; later calls return at once.
        if (Interlocked.Exchange(ref _disposed, 1) != 0) return;
        try
        {
            // Gives at most 350 ms to send one last batch of up to 32 items. Items beyond those
            // are not sent.
            using var shutdownTimeout = new CancellationTokenSource(TimeSpan.FromMilliseconds(350));
            var batch = TakeBatch();
            if (batch.Count > 0)
            {
                // The finally frees the batch's Capacity slots even if the send throws or times
                // out.
                try { SendBatchAsync(batch, shutdownTimeout.Token).GetAwaiter().GetResult(); }
                finally { CompleteBatch(batch); }
            }
        }
        catch { /* Telemetry must never delay process shutdown or expose diagnostics. */ }

        // Cancelling ends the sender loop's wait or delay through the stop token before the shared
        // resources are disposed.
        _stop.Cancel();
        _http.Dispose();
        _stop.Dispose();
        _signal.Dispose();
    }

    private enum SendOutcome
    {
        Accepted,
        Rejected
    }

    private sealed record TelemetryItem(
        string Name,
        Dictionary<string, string> Properties,
        IReadOnlyDictionary<string, double>? Measurements,
        string UserId,
        DateTimeOffset Timestamp);
}
