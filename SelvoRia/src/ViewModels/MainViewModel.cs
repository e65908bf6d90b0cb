using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media.Imaging;
using SelvoRia.Core;
using SelvoRia.Services;

namespace SelvoRia.ViewModels;

/// <summary>
/// The main window's view model: sign-in, the server list and the screens.
/// </summary>
public sealed partial class MainViewModel : ObservableObject
{
    /// <summary>The protocols in the order of the main screen's radio buttons.</summary>
    internal static readonly VpnProtocol[] ProtocolOrder =
        [VpnProtocol.IpSec, VpnProtocol.FlowTcp, VpnProtocol.WireGuard, VpnProtocol.OpenVpn, VpnProtocol.TlsHttps, VpnProtocol.TlsSmtp];

    private const int LoginAttempts = 3;
    private static readonly TimeSpan LoginRetryDelay = TimeSpan.FromSeconds(2);

    private readonly SettingsStore _settings;
    private readonly ApiClient _api;
    private readonly PingService _ping;
    private readonly FlagProvider _flags;
    private readonly TelemetryService _telemetry;

    /// <summary>The protocol whose last connection failed, until one connects.</summary>
    private VpnProtocol? _lastFailedProtocol;

    /// <summary>The servers in the order the service listed them, which the unsorted list keeps.</summary>
    private readonly List<ServerItem> _loadOrder = [];

    public MainViewModel(SettingsStore settings, ApiClient api, PingService ping, FlagProvider flags,
        TelemetryService telemetry, LocalizedText text)
    {
        _settings = settings;
        _api = api;
        _ping = ping;
        _flags = flags;
        _telemetry = telemetry;
        Text = text;
        Email = settings.Settings.Username;
        SelectedProtocolIndex = Math.Max(0, Array.IndexOf(ProtocolOrder, settings.Settings.Protocol));
        StatusText = text.Disconnected;
        IsLoggedIn = settings.Settings.LoggedIn;
        if (IsLoggedIn) telemetry.SetUser(settings.Settings.Username);
    }

    public LocalizedText Text { get; }

    /// <summary>The manifest's switches, read at start; until then every default applies.</summary>
    public FeatureFlags Flags { get; private set; } = FeatureFlags.Default;

    public ObservableCollection<ServerItem> Servers { get; } = [];

    /// <summary>Raised each time the server list has been loaded, so the map can be given it.</summary>
    public event EventHandler? ServersLoaded;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(LoginVisibility), nameof(MainVisibility), nameof(ServerSelectVisibility),
        nameof(AdvancedVisibility), nameof(ConnectionHelperVisibility))]
    public partial bool IsLoggedIn { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(MainVisibility), nameof(ServerSelectVisibility), nameof(AdvancedVisibility),
        nameof(ConnectionHelperVisibility))]
    public partial MainScreen ActiveScreen { get; set; }

    [ObservableProperty]
    public partial string Email { get; set; }

    [ObservableProperty]
    public partial string Password { get; set; } = "";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsNotBusy))]
    public partial bool IsBusy { get; set; }

    public bool IsNotBusy => !IsBusy;

    [ObservableProperty]
    public partial string LoginStatusText { get; set; } = "";

    [ObservableProperty]
    public partial string StatusText { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SelectedServerName), nameof(SelectedServerFlag))]
    public partial ServerItem? SelectedServer { get; set; }

    [ObservableProperty]
    public partial bool SortByPing { get; set; }

    /// <summary>The index in <see cref="ProtocolOrder"/> of the protocol chosen on the main screen.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SelectedProtocol))]
    public partial int SelectedProtocolIndex { get; set; }

    public VpnProtocol SelectedProtocol => ProtocolOrder[SelectedProtocolIndex];

    public Visibility LoginVisibility => IsLoggedIn ? Visibility.Collapsed : Visibility.Visible;
    public Visibility MainVisibility => Show(Screens.Main);
    public Visibility ServerSelectVisibility => Show(Screens.ServerSelection);
    public Visibility AdvancedVisibility => Show(Screens.Advanced);
    public Visibility ConnectionHelperVisibility => Show(Screens.ConnectionHelper);

    /// <summary>The account site: the sign-in screen's background and the sign-up page.</summary>
    public string AccountUrl => _settings.Settings.AccountUrl;

    public string SelectedServerName => SelectedServer?.Name ?? Text.SelectServer;
    public BitmapImage? SelectedServerFlag => SelectedServer?.FlagImage;

    private MainScreenVisibility Screens => MainScreenVisibility.For(IsLoggedIn, ActiveScreen);

    /// <summary>Reads the manifest and, for a saved sign-in, loads the servers.</summary>
    public async Task InitializeAsync()
    {
        try
        {
            Flags = await _api.GetFeatureFlagsAsync();
            // Every switch the view binds may have changed, so all bindings are refreshed.
            OnPropertyChanged(string.Empty);
        }
        catch (Exception ex) when (IsUnreachable(ex) || ex is System.Text.Json.JsonException)
        {
            // Without a manifest the defaults stay in force.
        }
        OfferUpdate();

        if (IsLoggedIn) await LoadServersAsync();
    }

    [RelayCommand]
    private async Task LoginAsync()
    {
        IsBusy = true;
        LoginStatusText = "";
        try
        {
            var result = await SignInWithRetryAsync();
            if (!result.Success)
            {
                LoginStatusText = result.Message switch
                {
                    ApiClient.InvalidCredentials => Text.IncorrectCredentials,
                    ApiClient.EmailNotVerified => Text.PleaseVerifyEmail,
                    _ => Text.LoginFailed
                };
                return;
            }

            var saved = _settings.Settings;
            saved.Username = Email.Trim();
            saved.Password = result.PasswordCipher ?? "";
            saved.FlowTcp = result.FlowTcpCipher ?? "";
            saved.FlowUdp = result.FlowUdpCipher ?? "";
            saved.DisableTcp = result.DisableTcp;
            saved.LoggedIn = true;
            _settings.Save();
            _telemetry.SetUser(saved.Username);
            Password = "";
            LoginStatusText = "";
            ActiveScreen = MainScreen.Main;
            IsLoggedIn = true;
            await LoadServersAsync();
        }
        catch (Exception ex) when (IsUnreachable(ex))
        {
            LoginStatusText = Text.CouldNotReach;
        }
        catch (Exception ex)
        {
            LoginStatusText = Text.LoginError + ex.Message;
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// An unreachable service is tried again, with the retry text shown, until the last attempt,
    /// whose failure is thrown.
    /// </summary>
    private async Task<LoginResult> SignInWithRetryAsync()
    {
        for (var attempt = 1; ; attempt++)
        {
            try
            {
                return await _api.LoginAsync(Email.Trim(), Password);
            }
            catch (Exception ex) when (IsUnreachable(ex) && attempt < LoginAttempts)
            {
                LoginStatusText = string.Format(Text["LoginRetrying"], attempt + 1, LoginAttempts);
                await Task.Delay(LoginRetryDelay);
            }
        }
    }

    [RelayCommand]
    private void Logout()
    {
        _ = _connection?.DisconnectAsync();
        _telemetry.SetUser("");
        var saved = _settings.Settings;
        saved.LoggedIn = false;
        saved.Password = saved.FlowTcp = saved.FlowUdp = "";
        _settings.Save();
        SelectedServer = null;
        Servers.Clear();
        _loadOrder.Clear();
        LoginStatusText = "";
        IsLoggedIn = false;
    }

    [RelayCommand]
    private Task RefreshServersAsync() => LoadServersAsync();

    [RelayCommand]
    private void OpenServerSelect() => ActiveScreen = MainScreen.ServerSelection;

    [RelayCommand]
    private void CloseServerSelect() => ActiveScreen = MainScreen.Main;

    /// <summary>
    /// Loads the list, selects the saved server (else the first), and pings every server; a
    /// failure is shown in the status text and leaves the list as it was.
    /// </summary>
    private async Task LoadServersAsync()
    {
        List<ServerItem> items;
        try
        {
            var favorites = _settings.Settings.Favorites;
            var servers = await _api.GetServersAsync();
            items = servers.Select(s => new ServerItem(s, _flags, favorites.Contains(s.Host), OnFavoriteToggled)).ToList();
        }
        catch (Exception ex)
        {
            StatusText = Text.CouldNotLoadServers + ex.Message;
            return;
        }

        SelectedServer = null;
        Servers.Clear();
        _loadOrder.Clear();
        _loadOrder.AddRange(items);
        foreach (var item in Order(items)) Servers.Add(item);
        SelectedServer = Servers.FirstOrDefault(s => string.Equals(s.Name, _settings.Settings.Server, StringComparison.OrdinalIgnoreCase))
                         ?? Servers.FirstOrDefault();
        ServersLoaded?.Invoke(this, EventArgs.Empty);

        await Task.WhenAll(items.Select(async s => s.SetPing(await _ping.PingAsync(s.Host))));
        if (SortByPing) ApplySort();
    }

    partial void OnSelectedServerChanged(ServerItem? value)
    {
        // A list being cleared or reordered passes through null; only a real choice is kept.
        if (value is null) return;
        _settings.Settings.Server = value.Name;
        _settings.Save();
    }

    partial void OnSortByPingChanged(bool value) => ApplySort();

    partial void OnSelectedProtocolIndexChanged(int value)
    {
        _settings.Settings.Protocol = ProtocolOrder[value];
        _settings.Save();
    }

    private void OnFavoriteToggled(ServerItem item)
    {
        var favorites = _settings.Settings.Favorites;
        favorites.Remove(item.Host);
        if (item.IsFavorite) favorites.Add(item.Host);
        _settings.Save();
        ApplySort();
    }

    /// <summary>Favourites first; then by ping (unanswered last) or in the service's order.</summary>
    private IEnumerable<ServerItem> Order(IEnumerable<ServerItem> items) =>
        items.OrderByDescending(s => s.IsFavorite)
             .ThenBy(s => SortByPing ? s.Model.PingMs ?? int.MaxValue : _loadOrder.IndexOf(s));

    private void ApplySort()
    {
        var selected = SelectedServer;
        var ordered = Order(Servers).ToList();
        for (var i = 0; i < ordered.Count; i++)
        {
            var from = Servers.IndexOf(ordered[i]);
            if (from != i) Servers.Move(from, i);
        }
        // A list control may drop its selection while items move.
        SelectedServer = selected;
    }

    private static bool IsUnreachable(Exception ex) => ex is HttpRequestException or TaskCanceledException;

    private static Visibility Show(bool visible) => visible ? Visibility.Visible : Visibility.Collapsed;
}
