using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SelvoRia.Services;

/// <summary>
/// Indexes <c>*.png</c> files in the country-flags directory by file-name stem
/// (case-insensitive) and returns an absolute path for a given <c>flag_name</c>
/// coming from the backend, regardless of how the name is cased.
/// </summary>
public sealed class FlagProvider
{
    /// <summary>
    /// Lookups ignore case, so a backend flag_name of "DE" or "de" finds "de.png". Two files whose
    /// stems differ only by case collapse to one entry.
    /// </summary>
    private readonly Dictionary<string, string> _byName =
        new(StringComparer.OrdinalIgnoreCase);

    public FlagProvider()
    {
        // A missing directory leaves the index empty, so every ResolvePath call returns null
        // instead of the constructor throwing.
        if (!Directory.Exists(AppPaths.CountryFlagsDirectory)) return;

        // The directory is read once, here. Files added later are not seen until a new
        // FlagProvider is built. Only the top-level directory is searched.
        foreach (var path in Directory.EnumerateFiles(
                    AppPaths.CountryFlagsDirectory, "*.png"))
        {
            var stem = Path.GetFileNameWithoutExtension(path);
            // The indexer overwrites instead of Add throwing, so with case-duplicate stems the
            // file enumerated last wins; enumeration order is not guaranteed.
            _byName[stem] = path;
        }
    }

    /// <summary>
    /// Resolves <c>flag_name</c> against the local country-flags pool
    /// (case-insensitive). Returns null when no file is offered.
    /// </summary>
    public string? ResolvePath(string flagName)
    {
        // The guard is needed because Dictionary.TryGetValue throws ArgumentNullException for a
        // null key.
        if (flagName is null) return null;
        return _byName.TryGetValue(flagName, out var p) ? p : null;
    }
}
