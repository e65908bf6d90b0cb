/*
 * Wraps one ServerInfo as bindable list state: flag image, ping text and colour, and favourite
 * status. The constructor starts with a placeholder ping in gray and loads a flag image only when
 * the flag provider resolves a path. SetPing writes the latency back into the model and recolours
 * the display. Toggling the favourite flips the state, which also refreshes the glyph and brush,
 * and then calls the owner's callback.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SelvoRia.Core;
using SelvoRia.Services;
using Microsoft.UI;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;

namespace SelvoRia.ViewModels;

/// <summary>
/// Sunucu listesindeki bir öğenin görsel modeli.
/// </summary>
public sealed partial class ServerItem : ObservableObject
{
    /// <summary>
    /// Invoked after IsFavorite has already flipped, so the receiver sees the new value.
    /// </summary>
    private readonly Action<ServerItem> _onFavoriteToggled;

    public ServerInfo Model { get; }

    public ServerItem(ServerInfo model, FlagProvider flags, bool isFavorite, Action<ServerItem> onFavoriteToggled)
    {
        Model = model;
        IsFavorite = isFavorite;
        PingDisplay = "…";
        PingBrush = new SolidColorBrush(Colors.Gray);
        _onFavoriteToggled = onFavoriteToggled;

        var path = flags.ResolvePath(model.FlagName);
        // With no resolved path, FlagImage stays null.
        if (path != null)
        {
            FlagImage = new BitmapImage(new Uri(path));
        }
    }

    // ---------- Passthrough ----------

    public string Name => Model.Name;
    public string Host => Model.Host;

    // ---------- State ----------

    [ObservableProperty] private BitmapImage? _flagImage;
    [ObservableProperty] private string _pingDisplay;
    [ObservableProperty] private Brush _pingBrush;
    /// <summary>
    /// Glyph and brush are computed from IsFavorite, so bindings must be told to re-read them
    /// whenever it changes.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(FavoriteGlyph), nameof(FavoriteBrush))]
    private bool _isFavorite;

    // ---------- Derived ----------

    public string FavoriteGlyph => IsFavorite ? "\uE735" : "\uE734";

    /// <summary>
    /// Each read creates a new brush.
    /// </summary>
    public Brush FavoriteBrush => new SolidColorBrush(IsFavorite
        ? Windows.UI.Color.FromArgb(0xFF, 0xFF, 0xB9, 0x00)  // Amber
        : Colors.Gray);

    // ---------- Commands ----------

    [RelayCommand]
    private void ToggleFavorite()
    {
        IsFavorite = !IsFavorite;
        _onFavoriteToggled(this);
    }

    // ---------- Methods ----------

    public void SetPing(int? ms)
    {
        // The model is updated even for null, so an unreachable server clears its stored ping.
        Model.PingMs = ms;
        if (ms is null)
        {
            PingDisplay = "—";
            PingBrush = new SolidColorBrush(Colors.Gray);
            return;
        }
        PingDisplay = $"{ms} ms";
        // Each bound is an exclusive upper limit: 99 ms is green, 100 ms is orange, and 200 ms is
        // red.
        var color = ms switch
        {
            < 100 => Windows.UI.Color.FromArgb(0xFF, 0x4C, 0xAF, 0x50),  // Green
            < 200 => Windows.UI.Color.FromArgb(0xFF, 0xFF, 0xA7, 0x26),  // Orange
            _ => Windows.UI.Color.FromArgb(0xFF, 0xE5, 0x39, 0x35),      // Red
        };
        PingBrush = new SolidColorBrush(color);
    }
}
