/*
 * Exercises sign-in against a WebService stub process, first through ApiClient alone and then
 * through MainViewModel, whose state is checked on screen and in the settings file. The service
 * encrypts the VPN password and flow configurations with Crypto, so decrypting them here checks
 * that both sides agree. Each test gets its own stub process, killed in Dispose.
 */
using Microsoft.UI.Xaml;
using SelvoRia.Core;
using SelvoRia.ViewModels;

namespace SelvoRia.Client.Tests;

[Collection("web service")]
public sealed class SignInTests : IDisposable
{
    private readonly StubServer _service = Stubs.Start("WebService");

    public void Dispose() => _service.Dispose();

    [Fact]
    public async Task TheWebServiceClientSignsInAndIsRefusedAWrongPassword()
    {
        var api = new ApiClient(_service.Url + "api/");

        var result = await api.LoginAsync("ada@example.com", "lovelace-42");
        Assert.True(result.Success);
        Assert.Equal("vpn-ada-7f3k", Crypto.DecryptBase64ToString(result.PasswordCipher!));
        Assert.Contains("Endpoint = tcp://", Crypto.DecryptBase64ToString(result.FlowTcpCipher!));

        var refused = await api.LoginAsync("ada@example.com", "wrong");
        Assert.Equal((false, ApiClient.InvalidCredentials), (refused.Success, refused.Message));
        Assert.Contains((await api.GetServersAsync()), s => s.Name == "Frankfurt" && s.Lat is > 50);
    }

    [Fact]
    public async Task TheViewModelSignsInKeepsTheResultAndSignsOut()
    {
        var vm = Stubs.NewViewModel(_service.Url + "api/");
        // The surrounding spaces show that the address is trimmed before it is used and saved.
        vm.Email = " ada@example.com ";
        vm.Password = "lovelace-42";

        await vm.LoginCommand.ExecuteAsync(null);

        Assert.True(vm.IsLoggedIn);
        Assert.Equal((Visibility.Collapsed, Visibility.Visible), (vm.LoginVisibility, vm.MainVisibility));
        var saved = new SettingsStore().Settings;
        Assert.True(saved.LoggedIn);
        Assert.Equal("ada@example.com", saved.Username);
        Assert.Equal("vpn-ada-7f3k", Crypto.DecryptBase64ToString(saved.Password));
        Assert.NotEmpty(saved.FlowUdp);
        // A new view model built from the saved settings starts out signed in.
        Assert.True(Stubs.NewViewModel(_service.Url + "api/").IsLoggedIn);

        // Signing out clears the saved VPN password as well as the signed-in flag.
        vm.LogoutCommand.Execute(null);
        Assert.Equal((Visibility.Visible, Visibility.Collapsed), (vm.LoginVisibility, vm.MainVisibility));
        Assert.False(new SettingsStore().Settings.LoggedIn);
        Assert.Equal("", new SettingsStore().Settings.Password);
    }

    [Theory]
    [InlineData("ada@example.com", "wrong", "Incorrect username or password")]
    [InlineData("new@example.com", "fresh-start", "Please verify your email address")]
    public async Task TheViewModelShowsWhyTheServiceRefusedTheSignIn(string email, string password, string expected)
    {
        var vm = Stubs.NewViewModel(_service.Url + "api/");
        vm.Email = email;
        vm.Password = password;

        await vm.LoginCommand.ExecuteAsync(null);

        Assert.Equal(expected, vm.LoginStatusText);
        Assert.False(vm.IsLoggedIn);
        // IsBusy being false shows that the busy state is cleared on the failure path too.
        Assert.False(vm.IsBusy);
    }

    [Fact]
    public async Task AnUnreachableServiceIsTriedAgainThenReported()
    {
        // Nothing listens on this port, so every attempt fails to connect.
        var vm = Stubs.NewViewModel($"http://127.0.0.1:{Stubs.FreePort()}/api/");
        var shown = new List<string>();
        // Each status text is recorded as it changes, because the final message replaces the retry
        // messages.
        vm.PropertyChanged += (_, e) => { if (e.PropertyName == nameof(vm.LoginStatusText)) shown.Add(vm.LoginStatusText); };
        vm.Email = "ada@example.com";
        vm.Password = "lovelace-42";

        await vm.LoginCommand.ExecuteAsync(null);

        // The last retry message is shown before the final report.
        Assert.Contains("Could not reach the SelvoRia service. Trying again (3 of 3)...", shown);
        Assert.Equal("Could not reach the SelvoRia service. Check your internet connection.", vm.LoginStatusText);
    }
}
