/*
 * Holds one diagnostic result row for UI binding. Identity fields are fixed at construction, while
 * State, Detail and LatencyDisplay raise change notifications. A row starts Pending with empty
 * text. Apply maps a status result and latency onto it, and MarkWarning switches it to Warn.
 * Changing State also notifies the derived glyph, brush and running flag, so bindings refresh
 * together.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using SelvoRia.Core;
using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace SelvoRia.ViewModels;

public sealed partial class DiagnosticRow : ObservableObject
{
    public DiagnosticRow(string id, string label, string transport, int? protocolIndex,
        bool isReachabilityOnly = false)
    {
        Id = id;
        Label = label;
        Transport = transport;
        ProtocolIndex = protocolIndex;
        IsReachabilityOnly = isReachabilityOnly;
        State = DiagnosticRowState.Pending;
        Detail = "";
        LatencyDisplay = "";
    }

    public string Id { get; }
    public string Label { get; }
    public string Transport { get; }
    public bool IsReachabilityOnly { get; }
    public int? ProtocolIndex { get; }
    /// <summary>
    /// Set only by Apply, and its private setter raises no change notification.
    /// </summary>
    public int? LatencyValue { get; private set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(StatusGlyph))]
    [NotifyPropertyChangedFor(nameof(StatusBrush))]
    [NotifyPropertyChangedFor(nameof(IsRunning))]
    public partial DiagnosticRowState State { get; set; }

    [ObservableProperty]
    public partial string Detail { get; set; }

    [ObservableProperty]
    public partial string LatencyDisplay { get; set; }

    public bool IsRunning => State == DiagnosticRowState.Running;

    /// <summary>
    /// Pending and Running rows get an empty glyph.
    /// </summary>
    public string StatusGlyph => State switch
    {
        DiagnosticRowState.Pass => "\uE8FB",
        DiagnosticRowState.Warn => "\uE7BA",
        DiagnosticRowState.Fail => "\uE711",
        _ => "",
    };

    /// <summary>
    /// Each read creates a new brush, and states other than Pass, Warn and Fail show gray.
    /// </summary>
    public Brush StatusBrush => State switch
    {
        DiagnosticRowState.Pass => new SolidColorBrush(Color.FromArgb(0xFF, 0x4C, 0xAF, 0x50)),
        DiagnosticRowState.Warn => new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0xA7, 0x26)),
        DiagnosticRowState.Fail => new SolidColorBrush(Color.FromArgb(0xFF, 0xE5, 0x39, 0x35)),
        _ => new SolidColorBrush(Microsoft.UI.Colors.Gray),
    };

    /// <summary>
    /// Latency values are left as they were.
    /// </summary>
    public void MarkWarning(string detail)
    {
        State = DiagnosticRowState.Warn;
        Detail = detail;
    }

    public void Apply(DiagnosticStatus status, int? latencyMs, string detail)
    {
        // Any status other than Pass or Warn, including values not listed here, shows as Fail.
        State = status switch
        {
            DiagnosticStatus.Pass => DiagnosticRowState.Pass,
            DiagnosticStatus.Warn => DiagnosticRowState.Warn,
            _ => DiagnosticRowState.Fail,
        };
        LatencyValue = latencyMs;
        // A null, zero or negative latency leaves the display empty while LatencyValue keeps the
        // raw value, so 42 shows "42 ms" and 0 shows nothing.
        LatencyDisplay = latencyMs is > 0 ? $"{latencyMs} ms" : "";
        Detail = detail;
    }
}
