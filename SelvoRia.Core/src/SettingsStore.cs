using System.Text.Json;

namespace SelvoRia.Core;

/// <summary>
/// Keeps <see cref="FlowSettings"/> as JSON under the user's local application data. On the first
/// start, when there is no such file yet, the newest legacy user.config is imported.
/// </summary>
public sealed class SettingsStore
{
    private static readonly JsonSerializerOptions JsonOptions = new() { WriteIndented = true };

    private readonly string _path = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
        "SelvoRia", "settings.json");

    public SettingsStore()
    {
        if (File.Exists(_path))
        {
            Settings = Read();
            return;
        }

        Settings = new FlowSettings();
        LegacySettingsMigrator.TryMigrate(Settings);
        // Saved at once, so the legacy file is imported only on the first start.
        Save();
    }

    public FlowSettings Settings { get; }

    public void Save()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(_path)!);
        File.WriteAllText(_path, JsonSerializer.Serialize(Settings, JsonOptions));
    }

    private FlowSettings Read()
    {
        try
        {
            return JsonSerializer.Deserialize<FlowSettings>(File.ReadAllText(_path)) ?? new FlowSettings();
        }
        catch (JsonException)
        {
            // An unreadable file starts the client with defaults instead of stopping it.
            return new FlowSettings();
        }
    }
}
