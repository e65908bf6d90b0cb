using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SelvoRia.Core;

namespace SelvoRia.ViewModels;

/// <summary>The connection helper: reachability tests of the selected server and a recommended protocol.</summary>
public sealed partial class MainViewModel
{
    /// <summary>The radio-button index of the recommended protocol, if any.</summary>
    private int? _recommendedProtocolIndex;

    public ObservableCollection<DiagnosticRow> DiagnosticRows { get; } = [];

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsDiagnosticsNotRunning))]
    public partial bool IsDiagnosticsRunning { get; set; }

    public bool IsDiagnosticsNotRunning => !IsDiagnosticsRunning;

    [ObservableProperty]
    public partial string RecommendationText { get; set; } = "";

    [ObservableProperty]
    public partial bool HasRecommendation { get; set; }

    /// <summary>Opened from the advanced screen; the tests run at once.</summary>
    [RelayCommand]
    private void OpenConnectionHelper()
    {
        ActiveScreen = MainScreen.ConnectionHelper;
        if (RunDiagnosticsCommand.CanExecute(null)) RunDiagnosticsCommand.Execute(null);
    }

    [RelayCommand]
    private void CloseConnectionHelper() => ActiveScreen = MainScreen.Advanced;

    [RelayCommand]
    private Task RunDiagnosticsAsync()
    {
        if (SelectedServer is null)
        {
            DiagnosticRows.Clear();
            SetRecommendation(null, Text.PleaseSelectServer);
            return Task.CompletedTask;
        }
        return RunDiagnosticsOnAsync(SelectedServer.Host);
    }

    /// <summary>
    /// One row a probe the manifest enables, each updated as its result comes in; then the first
    /// protocol that passed and is enabled is recommended.
    /// </summary>
    internal async Task RunDiagnosticsOnAsync(string host)
    {
        var saved = _settings.Settings;
        var diagnostics = new ConnectionDiagnostics(_settings, _ping);
        var tests = Flags.ConnectionTests;
        var probes = diagnostics.BuildProbes(saved.FlowTcp.Length > 0 || saved.FlowUdp.Length > 0)
            .Where(p => tests.IsEnabled(p.Kind)).ToList();
        DiagnosticRows.Clear();
        if (!tests.Enabled || probes.Count == 0)
        {
            SetRecommendation(null, Text.ConnectionTestsUnavailable);
            return;
        }

        foreach (var probe in probes)
        {
            var label = probe.Kind switch
            {
                DiagnosticKind.Dns => Text.DnsResolution,
                DiagnosticKind.HostPing => Text.PingLatency,
                _ => Text["Protocol" + probe.Protocol],
            };
            int? index = probe.Protocol is { } protocol ? Array.IndexOf(ProtocolOrder, protocol) : null;
            DiagnosticRows.Add(new DiagnosticRow(probe.Id, label, probe.Transport ?? "", index,
                probe.Kind == DiagnosticKind.UdpReachability) { State = DiagnosticRowState.Running });
        }

        IsDiagnosticsRunning = true;
        SetRecommendation(null, Text.DiagnosticsRunning);
        try
        {
            // Progress hands each result to the thread that started the run, the view's.
            await diagnostics.RunAsync(host, probes, new Progress<DiagnosticProbeResult>(ApplyDiagnosticResult));
        }
        finally
        {
            IsDiagnosticsRunning = false;
        }

        var recommended = DiagnosticRows.FirstOrDefault(r => r.State == DiagnosticRowState.Pass
            && r.ProtocolIndex is { } i && Flags.Protocols.IsEnabled(ProtocolOrder[i]));
        SetRecommendation(recommended?.ProtocolIndex, recommended is null
            ? Text.NoReachableProtocol
            : string.Format(Text.RecommendedProtocol, recommended.Label));
    }

    private void ApplyDiagnosticResult(DiagnosticProbeResult result)
    {
        var row = DiagnosticRows.FirstOrDefault(r => r.Id == result.Id);
        if (row is null) return;
        row.Apply(result.Status, result.LatencyMs, Text["Detail" + result.Detail]);
        // A protocol that answers but whose last connection failed is not recommended.
        if (row.State == DiagnosticRowState.Pass && row.ProtocolIndex is { } i && ProtocolOrder[i] == _lastFailedProtocol)
            row.MarkWarning(Text["Detail" + DiagnosticDetail.RecentlyFailed]);
    }

    private void SetRecommendation(int? protocolIndex, string text)
    {
        _recommendedProtocolIndex = protocolIndex;
        HasRecommendation = protocolIndex is not null;
        RecommendationText = text;
    }

    /// <summary>Chooses the recommended protocol on the main screen and goes there.</summary>
    [RelayCommand]
    private void UseRecommendedProtocol()
    {
        if (_recommendedProtocolIndex is not { } index) return;
        SelectedProtocolIndex = index;
        ActiveScreen = MainScreen.Main;
    }
}
