/*
 * Starts the WinUI client. It keeps a single running instance, loads the settings, builds the main
 * view model from its services, shows the window and then lets the view model initialise.
 */
using Microsoft.UI.Xaml;
using Microsoft.Windows.AppLifecycle;
using SelvoRia.Core;
using SelvoRia.Services;
using SelvoRia.ViewModels;

namespace SelvoRia;

public partial class App : Application
{
    private MainWindow? _window;

    public App()
    {
        InitializeComponent();
    }

    protected override async void OnLaunched(LaunchActivatedEventArgs args)
    {
        // One window: a second start hands its activation to the running instance and ends.
        var primary = AppInstance.FindOrRegisterForKey("SelvoRia");
        // When another process already holds the key, this activation is passed to it and this
        // process exits before creating any window.
        if (!primary.IsCurrent)
        {
            await primary.RedirectActivationToAsync(AppInstance.GetCurrent().GetActivatedEventArgs());
            Exit();
            return;
        }

        var settings = new SettingsStore();
        var vm = new MainViewModel(settings, new ApiClient(settings.Settings.ServiceUrl), new PingService(),
            new FlagProvider(), TelemetryService.Create(AppPaths.BaseDirectory), new LocalizedText());
        _window = new MainWindow(vm);
        _window.Activate();
        // Awaited after Activate, so the window is already visible while initialisation runs.
        await vm.InitializeAsync();
    }
}
