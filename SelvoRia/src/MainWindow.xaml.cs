/*
 * Hosts the main window and links it to its view model. The constructor subscribes to view model
 * events: a server list load readies the map WebView, pushes the servers into it and then
 * highlights the selection, while errors, updates and the IPv6 question open dialogs on the UI
 * thread. Closing the window only hides it until BeginExit sets _exiting. Two WebViews run page
 * scripts, each only after its own ready flag is set: one shows a local map page and the other
 * shows the account site with its content hidden.
 */
using SelvoRia.Core;
using SelvoRia.Services;
using SelvoRia.ViewModels;
using CommunityToolkit.Mvvm.Input;
using H.NotifyIcon;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.Windows.AppLifecycle;
using Microsoft.Web.WebView2.Core;
using System.Text.Json;
using WinRT.Interop;

namespace SelvoRia;

public sealed partial class MainWindow : Window
{
    /// <summary>
    /// Set only after map.html has loaded; every script call into the map checks it first, so
    /// nothing runs against a page that is not there.
    /// </summary>
    private bool _mapReady;
    /// <summary>
    /// Set before the first navigation, so ConfigureAccountWebAsync does nothing until the WebView
    /// core exists.
    /// </summary>
    private bool _accountWebReady;
    /// <summary>
    /// Set only by BeginExit, and lets the Closing handler allow a real close.
    /// </summary>
    private bool _exiting;

    public MainWindow(MainViewModel vm)
    {
        Vm = vm;
        InitializeComponent();
        // The order matters: the map is loaded before setServers runs, and setServers runs before
        // highlightServer so the selected host is already on the map.
        Vm.ServersLoaded += async (_, _) =>
        {
            await EnsureMapReadyAsync();
            await PushMapAsync();
            HighlightSelected();
        };
        Vm.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(MainViewModel.SelectedServer)) HighlightSelected();
            if (e.PropertyName == nameof(MainViewModel.SelectedProtocolIndex)) CheckSelectedProtocol();
        };
        // Syncs the radio buttons with the starting index, because PropertyChanged only reports
        // later changes.
        CheckSelectedProtocol();
        // This is a delegate rather than an event because the view model awaits the user's yes or
        // no before it continues.
        Vm.ConfirmIpv6Warning = ShowIpv6WarningAsync;
        Vm.OpenVpnServiceConsentNeeded += (_, _) => ShowOpenVpnServiceConsent();
        Vm.VpnErrorOccurred += (_, message) => ShowVpnError(message);
        Vm.UpdateAvailable += (_, update) => ShowUpdatePrompt(update);
        // Closing the window leaves SelvoRia running in the tray; the tray menu's Exit ends it.
        AppWindow.Closing += (_, e) =>
        {
            if (_exiting) return;
            e.Cancel = true;
            AppWindow.Hide();
        };
        // A second start of the app is redirected here and brings this window back.
        AppInstance.GetCurrent().Activated += (_, _) => DispatcherQueue.TryEnqueue(ShowFromTray);
        // Not awaited; InitializeAccountWebAsync swallows its own failures.
        _ = InitializeAccountWebAsync();
    }

    public MainViewModel Vm { get; }

    [RelayCommand]
    private void ShowFromTray()
    {
        AppWindow.Show();
        Activate();
    }

    private void BeginExit()
    {
        // Must come before Close, or the Closing handler cancels the close and only hides the
        // window.
        _exiting = true;
        TrayIcon.Dispose();
        Vm.Shutdown();
        Close();
    }

    /// <summary>
    /// A malformed url throws from the Uri constructor before anything launches; the launch task is
    /// discarded.
    /// </summary>
    private void OpenUrl(string url) => _ = Windows.System.Launcher.LaunchUriAsync(new Uri(url));

    /// <summary>
    /// The account site runs behind the sign-in form with its content hidden, so only its
    /// background shows; a failure leaves the plain window background.
    /// </summary>
    private async Task InitializeAccountWebAsync()
    {
        try
        {
            await AccountWeb.EnsureCoreWebView2Async();
            AccountWeb.DefaultBackgroundColor = Microsoft.UI.Colors.Transparent;
            // Runs on every navigation, because a new page load drops the injected style and the
            // content would show again.
            AccountWeb.CoreWebView2.NavigationCompleted += async (_, _) => await ConfigureAccountWebAsync(hidden: true);
            _accountWebReady = true;
            AccountWeb.CoreWebView2.Navigate(Vm.AccountUrl);
        }
        catch { }
    }

    private void SignUp_Click(object sender, RoutedEventArgs e) => OpenUrl(Vm.AccountUrl);

    private void TrayExit_Click(object sender, RoutedEventArgs e) => BeginExit();

    /// <summary>
    /// Each button's Tag holds its own position in ProtocolButtons as text, so the parsed number is
    /// also the index that CheckSelectedProtocol uses to find it.
    /// </summary>
    private void Protocol_Checked(object sender, RoutedEventArgs e) =>
        Vm.SelectedProtocolIndex = int.Parse((string)((RadioButton)sender).Tag);

    /// <summary>The radio buttons follow the view model's choice, which the connection helper can change too.</summary>
    private void CheckSelectedProtocol() => ((RadioButton)ProtocolButtons.Children[Vm.SelectedProtocolIndex]).IsChecked = true;

    private async Task EnsureMapReadyAsync()
    {
        // Safe to call again: a failed attempt leaves the flag false, so the next server load
        // tries again.
        if (_mapReady) return;
        try
        {
            await MapWeb.EnsureCoreWebView2Async();
            MapWeb.DefaultBackgroundColor = Microsoft.UI.Colors.Transparent;
            // Serves files from the app folder under a virtual https host, so the map page and its
            // assets load from local disk.
            MapWeb.CoreWebView2.SetVirtualHostNameToFolderMapping("appassets.example", AppPaths.BaseDirectory, CoreWebView2HostResourceAccessKind.Allow);
            // Waits for the first navigation result and then detaches the handler so later
            // navigations do not touch this source.
            var navigated = new TaskCompletionSource<bool>();
            void Navigated(CoreWebView2 s, CoreWebView2NavigationCompletedEventArgs a) => navigated.TrySetResult(a.IsSuccess);
            MapWeb.CoreWebView2.NavigationCompleted += Navigated;
            MapWeb.CoreWebView2.Navigate("https://appassets.example/Assets/map/map.html");
            var loaded = await navigated.Task;
            MapWeb.CoreWebView2.NavigationCompleted -= Navigated;
            // A failed load leaves the map not ready, so pushes and highlights are skipped.
            if (!loaded) return;
            // The map is marked ready even if this transparency script fails.
            try { await MapWeb.CoreWebView2.ExecuteScriptAsync("document.documentElement.style.setProperty('background','transparent','important');document.body && document.body.style.setProperty('background','transparent','important');"); } catch { }
            _mapReady = true;
        }
        catch { }
    }

    private async void HighlightSelected()
    {
        if (!_mapReady || Vm.SelectedServer is null) return;
        try
        {
            // Serializing produces a quoted, escaped JS string literal; a host a"b becomes "a\"b",
            // so the generated call stays valid.
            var host = JsonSerializer.Serialize(Vm.SelectedServer.Host);
            await MapWeb.CoreWebView2.ExecuteScriptAsync($"highlightServer({host})");
        }
        catch { }
    }

    private async Task PushMapAsync()
    {
        if (!_mapReady) return;
        try
        {
            // The anonymous type keeps the names Host and Name as they are, while the other fields
            // are renamed to lowercase, e.g.
            // {"Host":..,"Name":..,"code":..,"flag":..,"lat":..,"lng":..}.
            var json = JsonSerializer.Serialize(Vm.Servers.Select(s => new { s.Host, s.Name, code = s.Model.CountryCode, flag = s.Model.FlagName, lat = s.Model.Lat, lng = s.Model.Lng }));
            await MapWeb.CoreWebView2.ExecuteScriptAsync($"setServers({json})");
        }
        catch { }
    }

    private async Task ConfigureAccountWebAsync(bool hidden)
    {
        if (!_accountWebReady) return;
        try
        {
            // The hiding script checks the style id first, so it adds the style only once. It
            // hides every child of body except #__fvpn_bg__, and the other branch removes that
            // style.
            var script = hidden ? """
(() => {
    const id = '__fvpn_hide_content__';
    let style = document.getElementById(id);
    if (!style) {
        style = document.createElement('style');
        style.id = id;
        style.textContent = `
            html, body {
                background: transparent !important;
            }
            body > :not(#__fvpn_bg__) {
                visibility: hidden !important;
            }
            #__fvpn_bg__ {
                visibility: visible !important;
                display: block !important;
            }
        `;
        (document.head || document.documentElement).appendChild(style);
    }
})();
""" : """
(() => {
    document.getElementById('__fvpn_hide_content__')?.remove();
})();
""";
            await AccountWeb.CoreWebView2.ExecuteScriptAsync(script);
        }
        catch { }
    }

    private async Task<bool> ShowIpv6WarningAsync(CancellationToken ct)
    {
        // Throws at once if already cancelled, without queueing any UI work.
        if (ct.IsCancellationRequested) throw new OperationCanceledException(ct);
        // Continuations run asynchronously, so the awaiting caller does not run inline inside the
        // dialog callback on the UI thread.
        var completion = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
        DispatcherQueue.TryEnqueue(async () =>
        {
            // The token may be cancelled between queueing and running; no dialog is then shown.
            if (ct.IsCancellationRequested)
            {
                completion.TrySetCanceled(ct);
                return;
            }
            var ignoreCheck = new CheckBox { Content = Vm.Text["Ipv6WarningIgnore"] };
            var panel = new StackPanel { Spacing = 16 };
            panel.Children.Add(new TextBlock { Text = Vm.Text["Ipv6WarningBody"], TextWrapping = TextWrapping.Wrap });
            panel.Children.Add(new TextBlock { Text = string.Format(Vm.Text["Ipv6WarningService"], MainViewModel.RouteServiceName), TextWrapping = TextWrapping.Wrap });
            panel.Children.Add(ignoreCheck);
            var dialog = new ContentDialog { Title = Vm.Text["Ipv6WarningTitle"], Content = panel, PrimaryButtonText = Vm.Text["Ipv6WarningContinue"], CloseButtonText = Vm.Text["Ipv6WarningCancel"], DefaultButton = ContentDialogButton.Close, XamlRoot = Root.XamlRoot };
            // Cancelling hides the dialog, which makes ShowAsync return; disposing the
            // registration at the end of the lambda stops a later cancel from touching a closed
            // dialog.
            using var registration = ct.Register(() => DispatcherQueue.TryEnqueue(() => dialog.Hide()));
            try
            {
                var result = await dialog.ShowAsync();
                var continueVpn = result == ContentDialogResult.Primary;
                // Once the token is cancelled, the outcome is recorded as cancelled whichever
                // button was pressed.
                if (ct.IsCancellationRequested)
                {
                    Vm.TrackIpv6WarningDecision("cancelled", false);
                    completion.TrySetCanceled(ct);
                    return;
                }
                // The "don't warn again" choice is kept only if the user also continued.
                if (continueVpn && ignoreCheck.IsChecked == true) Vm.RememberIpv6ProtectionWarningChoice();
                Vm.TrackIpv6WarningDecision(continueVpn ? "continue" : "cancel", continueVpn && ignoreCheck.IsChecked == true);
                completion.TrySetResult(continueVpn);
            }
            catch (Exception ex)
            {
                // If the dialog itself fails, the answer is false, so the caller does not go on.
                Vm.TrackIpv6WarningError(ex);
                Vm.TrackIpv6WarningDecision("dialog_failed", false);
                completion.TrySetResult(false);
            }
        });
        return await completion.Task;
    }

    private void ShowVpnError(string message)
    {
        // Queued onto the UI thread so the view model can report errors from any thread.
        DispatcherQueue.TryEnqueue(async () =>
        {
            var dlg = new ContentDialog { Title = "SelvoRia", Content = message, CloseButtonText = "OK", XamlRoot = Root.XamlRoot };
            try { await dlg.ShowAsync(); } catch { }
        });
    }

    private async void ShowUpdatePrompt(AvailableUpdate update)
    {
        // A negative Build, as an unset Version field gives, shows as 0; 2.3 with Build -1 reads
        // "2.3.0".
        var version = $"{update.Version.Major}.{update.Version.Minor}.{Math.Max(0, update.Version.Build)}";
        var body = $"SelvoRia {version} is available.";
        body += update.Mandatory ? " This update is required to keep using SelvoRia." : " Would you like to update now?";
        var dialog = new ContentDialog
        {
            Title = "Update available",
            Content = body,
            PrimaryButtonText = "Update now",
            CloseButtonText = update.Mandatory ? "Exit" : "Later",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = Root.XamlRoot
        };
        try
        {
            var result = await dialog.ShowAsync();
            if (result != ContentDialogResult.Primary)
            {
                // Declining a mandatory update (the "Exit" button) quits the app.
                if (update.Mandatory) BeginExit();
                return;
            }

            var busy = new ContentDialog { Title = "SelvoRia", Content = new StackPanel { Spacing = 12, Children = { new TextBlock { Text = "Downloading update…", TextWrapping = TextWrapping.Wrap }, new ProgressBar { IsIndeterminate = true } } }, XamlRoot = Root.XamlRoot };
            // Not awaited, so the download starts while the busy dialog is still open; Hide closes
            // it afterward.
            _ = busy.ShowAsync();
            var installed = await Vm.DownloadAndRunUpdateAsync(update);
            busy.Hide();
            if (installed)
            {
                // After a successful download and run, the app exits.
                BeginExit();
                return;
            }

            var fallback = new ContentDialog { Title = "SelvoRia", Content = "The update could not be downloaded or verified. Open the download page in your browser instead?", PrimaryButtonText = "Open page", CloseButtonText = update.Mandatory ? "Exit" : "Cancel", DefaultButton = ContentDialogButton.Primary, XamlRoot = Root.XamlRoot };
            if (await fallback.ShowAsync() == ContentDialogResult.Primary) OpenUrl(update.DownloadUrl);
            // For a mandatory update the app exits whether or not the page was opened.
            if (update.Mandatory) BeginExit();
        }
        catch
        {
            // A prompt that could not be shown does not skip a mandatory update.
            if (update.Mandatory) BeginExit();
        }
    }
}
