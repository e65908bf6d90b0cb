/*
 * Resolves bundled country data paths under the app's base directory and reads the country info
 * text.
 */
using System;
using System.IO;

namespace SelvoRia.Services;

public static class AppPaths
{
    public static string BaseDirectory => AppContext.BaseDirectory;

    public static string CountryFlagsDirectory => Path.Combine(BaseDirectory, "countryflags");

    public static string CountryInfoFile => Path.Combine(BaseDirectory, "countryInfo.txt");

    /// <summary>
    /// A missing file yields an empty string instead of an exception.
    /// </summary>
    public static string ReadCountryInfo()
    {
        if (!File.Exists(CountryInfoFile))
        {
            return string.Empty;
        }

        return File.ReadAllText(CountryInfoFile);
    }
}
