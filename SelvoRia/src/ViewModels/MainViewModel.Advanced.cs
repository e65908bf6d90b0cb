using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SelvoRia.Core;
using SelvoRia.Services;

namespace SelvoRia.ViewModels;

/// <summary>The advanced screen: the IP bypass list and the country block-list download.</summary>
public sealed partial class MainViewModel
{
    private static readonly BlockListProviderChoice[] AllBlockListProviders =
    [
        new(CountryBlockListProvider.Ipverse, "ipverse"),
        new(CountryBlockListProvider.IpLocate, "IPLocate"),
        new(CountryBlockListProvider.IpDeny, "IPdeny"),
    ];

    /// <summary>The bypass list as typed while it holds a bad entry, which is not saved.</summary>
    private string? _ipBypassText;
    private IReadOnlyList<Country>? _countries;
    private string? _blockListImportMode;

    [RelayCommand]
    private void OpenAdvanced() => ActiveScreen = MainScreen.Advanced;

    [RelayCommand]
    private void CloseAdvanced() => ActiveScreen = MainScreen.Main;

    /// <summary>
    /// One address or subnet a line. A list that parses is saved and shown as IpBypassParser
    /// normalises it; a list with a bad entry stays as typed, unsaved, and the entry is named in
    /// <see cref="BlockListStatus"/>.
    /// </summary>
    public string IpBypassRoutes
    {
        get => _ipBypassText ?? string.Join(Environment.NewLine, _settings.Settings.IpBypassRoutes);
        set
        {
            // The view hands the text back on every focus loss, changed or not.
            if (value == IpBypassRoutes) return;
            try
            {
                _settings.Settings.IpBypassRoutes = [.. IpBypassParser.Parse(value)];
                _settings.Save();
                _ipBypassText = null;
                BlockListStatus = "";
            }
            catch (FormatException ex)
            {
                _ipBypassText = value;
                BlockListStatus = ex.Message;
            }
            OnPropertyChanged();
        }
    }

    [RelayCommand]
    private void ResetIpBypass() => IpBypassRoutes = "";

    /// <summary>The providers the manifest's ipLists switch on.</summary>
    public IReadOnlyList<BlockListProviderChoice> BlockListProviders =>
        AllBlockListProviders.Where(p => Flags.IpLists.IsEnabled(p.Provider)).ToArray();

    [ObservableProperty]
    public partial BlockListProviderChoice? SelectedBlockListProvider { get; set; }

    public IReadOnlyList<Country> Countries => _countries ??= CountryBlockList.ParseCountries(AppPaths.ReadCountryInfo());

    [ObservableProperty]
    public partial Country? SelectedCountry { get; set; }

    public IReadOnlyList<string> BlockListImportModes => [Text.Replace, Text.Append];

    public string SelectedBlockListImportMode
    {
        get => _blockListImportMode ?? Text.Replace;
        set => SetProperty(ref _blockListImportMode, value);
    }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsBlockListNotDownloading))]
    public partial bool IsBlockListDownloading { get; set; }

    public bool IsBlockListNotDownloading => !IsBlockListDownloading;

    /// <summary>The advanced screen's status line: the download's outcome or a bad bypass entry.</summary>
    [ObservableProperty]
    public partial string BlockListStatus { get; set; } = "";

    /// <summary>
    /// Downloads the chosen country's ranges from the chosen provider and puts them in place of the
    /// saved bypass list or after it.
    /// </summary>
    [RelayCommand]
    private async Task DownloadCountryBlockListAsync()
    {
        if (SelectedBlockListProvider is not { Provider: var provider } || SelectedCountry is not { } country) return;
        IsBlockListDownloading = true;
        BlockListStatus = Text.DownloadingBlockList;
        try
        {
            var routes = await CountryBlockList.DownloadAsync(_settings.Settings, provider, country.Code);
            var kept = SelectedBlockListImportMode == Text.Append ? _settings.Settings.IpBypassRoutes : [];
            IpBypassRoutes = string.Join(Environment.NewLine, kept.Concat(routes));
            BlockListStatus = string.Format(Text.BlockListDownloaded, routes.Count, country.Name);
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException or FormatException)
        {
            BlockListStatus = Text.BlockListDownloadFailed;
        }
        finally
        {
            IsBlockListDownloading = false;
        }
    }
}

/// <summary>A block-list provider as the advanced screen lists it, under its own name.</summary>
public sealed record BlockListProviderChoice(CountryBlockListProvider Provider, string Name)
{
    public override string ToString() => Name;
}
