/*
 * Checks MainViewModel's telemetry through TelemetryService.Create, which reads AzureInsights.json
 * from a temporary folder whose ingestion endpoint is an HttpListener on loopback. With a key, the
 * test reads posted bodies until a chosen event arrives and checks the key, the event properties,
 * the masking of email addresses and a keyed user hash. Without a key, nothing reaches the
 * listener.
 */
using System.Globalization;
using System.Net;
using SelvoRia.Core;
using SelvoRia.Services;
using SelvoRia.ViewModels;

namespace SelvoRia.Client.Tests;

/// <summary>The view model's events batched to the ingestion endpoint of AzureInsights.json, here a listener on 127.0.0.1.</summary>
[Collection("web service")]
public sealed class TelemetryTests : IDisposable
{
    private readonly HttpListener _listener = new();
    private readonly string _folder = Directory.CreateTempSubdirectory("selvoria-telemetry-").FullName;
    /// <summary>
    /// This port was free a moment earlier and is claimed by the listener in the constructor.
    /// </summary>
    private readonly string _endpoint = $"http://127.0.0.1:{Stubs.FreePort()}/";

    public TelemetryTests()
    {
        _listener.Prefixes.Add(_endpoint);
        _listener.Start();
    }

    public void Dispose() => _listener.Close();

    private (MainViewModel Vm, TelemetryService Telemetry) Start(string key, string serviceUrl = "http://127.0.0.1:9/api/")
    {
        File.WriteAllText(Path.Combine(_folder, "AzureInsights.json"),
            $$"""{"InstrumentationKey":"{{key}}","IngestionEndpoint":"{{_endpoint}}","UsernameHashKey":"pepper"}""");
        var telemetry = TelemetryService.Create(_folder);
        return (new MainViewModel(new SettingsStore(), new ApiClient(serviceUrl), new PingService(), new FlagProvider(),
            telemetry, new LocalizedText(new CultureInfo("en-US"))), telemetry);
    }

    [Fact]
    public async Task EventsAreSentWithTheUserPseudonymisedAndEmailAddressesMasked()
    {
        using var service = Stubs.Start("WebService");
        var (vm, telemetry) = Start("ikey-1", service.Url + "api/");
        vm.Email = "Ada@Example.com";
        vm.Password = "lovelace-42";
        await vm.LoginCommand.ExecuteAsync(null);

        vm.TrackIpv6WarningDecision("continue", true);
        telemetry.TrackEvent("note", new Dictionary<string, string> { ["text"] = "signed in as ada@example.com" });
        vm.LogoutCommand.Execute(null);

        var sent = "";
        // Events can arrive in several batched posts, so bodies are appended until the note event
        // is read; each wait gives up after ten seconds.
        while (!sent.Contains("\"note\""))
        {
            var context = await _listener.GetContextAsync().WaitAsync(TimeSpan.FromSeconds(10));
            using (var reader = new StreamReader(context.Request.InputStream)) sent += context.Request.Url!.AbsolutePath + " " + reader.ReadToEnd() + "\n";
            context.Response.Close();
        }
        vm.Shutdown();

        Assert.StartsWith("/v2/track {", sent);
        Assert.Contains("\"iKey\":\"ikey-1\"", sent);
        Assert.Contains("\"decision\":\"continue\",\"remembered\":\"true\"", sent);
        Assert.Contains("\"text\":\"signed in as [email]\"", sent);
        // Neither the signed-in address nor the one inside the note's text appears in any letter
        // case.
        Assert.DoesNotContain("example.com", sent, StringComparison.OrdinalIgnoreCase);
        // Compared as a fixed value, so a different key or address changes it.
        Assert.Contains("\"userHash\":\"73c43507a0192e95887a051ea55e31d1744e34bf152ba65977f3e52fd1f683a5\"", sent);
    }

    [Fact]
    public async Task WithoutAKeyNothingIsSent()
    {
        var (vm, _) = Start("");

        vm.TrackIpv6WarningDecision("cancel", false);
        vm.TrackIpv6WarningError(new InvalidOperationException());
        vm.Shutdown();

        var request = _listener.GetContextAsync();
        // Seeing no request within 500 ms counts as nothing having been sent.
        Assert.NotSame(request, await Task.WhenAny(request, Task.Delay(500)));
    }
}
