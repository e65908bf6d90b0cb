// Stand-in for the SelvoRia web service, which can't be had here. It answers the calls of
// SelvoRia.Core's ApiClient (sign-in, server list, manifest) on the address given with --urls,
// from the data files in stubs/data: accounts.json, servers.json, manifest.json and the flow
// configurations flow-udp.conf and flow-tcp.conf. Sign-in answers with the VPN password and the
// flow configurations encrypted with SelvoRia.Core's Crypto, as the real service does.
// It also serves the client's update packages (downloads/<file>, as the manifest names them) from
// data/downloads, where the build puts the setup stand-in payload (stubs/setup/SelvoRiaSetup.msi)
// as SelvoRia-x64.msi and SelvoRia-arm64.msi. The manifest is read on each request, from
// data/manifest.json or from the file given with --Manifest <path>.
using System.Text.Json;
using SelvoRia.Core;

var data = Path.Combine(AppContext.BaseDirectory, "data");
var web = new JsonSerializerOptions(JsonSerializerDefaults.Web);
var app = WebApplication.Create(args);
var manifest = app.Configuration["Manifest"] ?? Path.Combine(data, "manifest.json");

app.MapPost("/api/login", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    var accounts = JsonSerializer.Deserialize<Account[]>(File.ReadAllText(Path.Combine(data, "accounts.json")), web)!;
    var account = accounts.FirstOrDefault(a =>
        string.Equals(a.Email, form["email"], StringComparison.OrdinalIgnoreCase) && a.Password == form["password"]);
    if (account is null) return Results.Json(LoginResult.Failure(ApiClient.InvalidCredentials), web);
    if (!account.Verified) return Results.Json(LoginResult.Failure(ApiClient.EmailNotVerified), web);
    return Results.Json(new LoginResult
    {
        Success = true,
        PasswordCipher = Crypto.EncryptStringToBase64(account.VpnPassword),
        FlowTcpCipher = Crypto.EncryptStringToBase64(File.ReadAllText(Path.Combine(data, "flow-tcp.conf"))),
        FlowUdpCipher = Crypto.EncryptStringToBase64(File.ReadAllText(Path.Combine(data, "flow-udp.conf"))),
    }, web);
});
app.MapGet("/api/servers", () => Results.File(Path.Combine(data, "servers.json"), "application/json"));
app.MapGet("/api/manifest", () => Results.File(manifest, "application/json"));
app.MapGet("/api/downloads/{file}", (string file) =>
{
    var package = Path.Combine(data, "downloads", file);
    return File.Exists(package) ? Results.File(package, "application/x-msi") : Results.NotFound();
});

app.Run();

internal sealed record Account(string Email, string Password, string VpnPassword, bool Verified);
