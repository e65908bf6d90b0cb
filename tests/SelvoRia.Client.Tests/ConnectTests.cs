using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using SelvoRia.Core;
using SelvoRia.ViewModels;

namespace SelvoRia.Client.Tests;

/// <summary>Connect and disconnect through the view model, with the program stand-ins keeping their state under HOME.</summary>
[Collection("web service")]
public sealed class ConnectTests : IDisposable
{
    private readonly StubServer _service = Stubs.Start("WebService");

    public void Dispose() => _service.Dispose();

    private static JsonElement StandIn(string name) =>
        JsonDocument.Parse(File.ReadAllText(Path.Combine(Stubs.Home, ".selvoria-stand-ins", name))).RootElement;

    [Fact]
    public async Task AClickWhileConnectingEndsTheAttemptAndLeavesNoTunnelUp()
    {
        // The connection's events then reach the view model in the order they were raised.
        SynchronizationContext.SetSynchronizationContext(null);
        var vm = Stubs.NewViewModel(_service.Url + "api/");
        vm.Email = "ada@example.com";
        vm.Password = "lovelace-42";
        await vm.LoginCommand.ExecuteAsync(null);
        // The service's first server, as its list item; the item's brushes are WinRT objects, which cannot be made on Linux.
        var server = (ServerItem)RuntimeHelpers.GetUninitializedObject(typeof(ServerItem));
        typeof(ServerItem).GetField("<Model>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance)!
            .SetValue(server, (await new ApiClient(_service.Url + "api/").GetServersAsync())[0]);
        vm.SelectedServer = server;
        vm.SelectedProtocolIndex = 1; // FlowTCP: its bridge keeps the attempt connecting for a second
        vm.AutoReconnect = true;
        var states = new List<ConnectionState>();
        vm.PropertyChanged += (_, e) => { if (e.PropertyName == nameof(vm.ConnectionState)) lock (states) states.Add(vm.ConnectionState); };

        var attempt = vm.ToggleConnectCommand.ExecuteAsync(null);
        for (var i = 0; i < 100 && vm.ConnectionState != ConnectionState.Connecting; i++) await Task.Delay(10);
        Assert.Equal(ConnectionState.Connecting, vm.ConnectionState);
        Assert.True(vm.ToggleConnectCommand.CanExecute(null));
        await Task.WhenAll(vm.ToggleConnectCommand.ExecuteAsync(null), attempt);

        var bridge = StandIn("udp2tcp.json").EnumerateArray().Single().GetProperty("pid").GetInt32();
        // A killed process stays listed until it is reaped, which may take a moment.
        Assert.True(SpinWait.SpinUntil(() => { try { Process.GetProcessById(bridge).Dispose(); return false; } catch (ArgumentException) { return true; } }, 5000));
        // Nor does the tunnel's watch bring it back.
        await Task.Delay(6000);
        Assert.Equal([ConnectionState.Disconnecting, ConnectionState.Disconnected], states[^2..]);
        Assert.False(StandIn("services.json").TryGetProperty("WireGuardTunnel$SelvoRia", out _));
    }
}
