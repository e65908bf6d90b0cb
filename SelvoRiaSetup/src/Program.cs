/*
 * Unpacks an installer package embedded in the executable into a new temporary folder, runs
 * Windows Installer on it and hands msiexec's exit code back as its own. The UI culture picks a
 * matching language transform, if one is embedded, which is unpacked alongside the package. The
 * caller's command-line arguments are forwarded to msiexec. Once msiexec exits, the folder is
 * removed. Any exception becomes an error dialog and exit code 1.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

internal static class Program
{
    private const string DefaultCulture = "en-US";
    private const string EmbeddedMsiName = "SelvoRiaSetup.msi";
    /// <summary>
    /// Cultures that have an embedded transform; the default culture is absent because the base
    /// package is used for it without a transform.
    /// </summary>
    private static readonly string[] TransformCultures = new[] {
        "zh-CN",
        "hi-IN",
        "es-ES",
        "fr-FR",
        "ar-SA",
        "pt-BR",
        "ru-RU",
        "de-DE",
        "ja-JP"
    };

    [STAThread]
    private static int Main(string[] args)
    {
        try
        {
            // The inner try begins only after extraction returns, so the folder deletion below
            // runs only for a payload that was fully written.
            var extracted = ExtractInstallerPayload();
            try
            {
                return RunMsi(extracted.MsiPath, extracted.TransformPath, args);
            }
            finally
            {
                // msiexec has exited, so the unpacked package and transform are no longer needed.
                Directory.Delete(Path.GetDirectoryName(extracted.MsiPath), true);
            }
        }
        catch (Exception ex)
        {
            // Catches everything, including missing resources and a failure to launch msiexec, and
            // shows only the exception message.
            MessageBox.Show(ex.Message, "SelvoRia Setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return 1;
        }
    }

    private static ExtractedInstallerPayload ExtractInstallerPayload()
    {
        // The "N" format gives 32 hex digits without hyphens, so each run gets its own folder
        // name.
        var extractionRoot = Path.Combine(Path.GetTempPath(), "SelvoRiaSetup-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(extractionRoot);

        var selectedCulture = SelectInstallerCulture();
        var msiPath = Path.Combine(extractionRoot, EmbeddedMsiName);

        using (var msiStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(EmbeddedMsiName))
        {
            if (msiStream == null)
            {
                throw new InvalidOperationException("Embedded MSI resource was not found.");
            }

            using (var output = File.Create(msiPath))
            {
                msiStream.CopyTo(output);
            }
        }

        string transformPath = null;
        if (!string.Equals(selectedCulture, DefaultCulture, StringComparison.OrdinalIgnoreCase))
        {
            var transformResourceName = GetEmbeddedTransformName(selectedCulture);
            using (var transformStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(transformResourceName))
            {
                if (transformStream == null)
                {
                    throw new InvalidOperationException("Embedded transform resource was not found for culture " + selectedCulture + ".");
                }

                // The resource name doubles as the file name on disk, for example
                // "SelvoRiaSetup.de-DE.mst".
                transformPath = Path.Combine(extractionRoot, transformResourceName);
                using (var output = File.Create(transformPath))
                {
                    transformStream.CopyTo(output);
                }
            }
        }

        return new ExtractedInstallerPayload
        {
            MsiPath = msiPath,
            TransformPath = transformPath
        };
    }

    /// <summary>
    /// Builds the chain from the UI culture up through its parents, then runs two passes over it:
    /// first an exact name match, then a two-letter language match. For "de-AT" the chain is
    /// "de-AT", "de"; neither matches exactly, but "de" selects "de-DE". "en-GB" matches nothing
    /// and falls back to "en-US".
    /// </summary>
    private static string SelectInstallerCulture()
    {
        var currentCulture = CultureInfo.CurrentUICulture;
        var candidateCultures = new List<string>();
        // Stops at the invariant culture, whose Name is empty.
        while (currentCulture != null && !string.IsNullOrEmpty(currentCulture.Name))
        {
            candidateCultures.Add(currentCulture.Name);
            currentCulture = currentCulture.Parent;
        }

        foreach (var candidate in candidateCultures)
        {
            // The comparison ignores case but returns the array's spelling, which is what the
            // resource name is built from.
            var exactMatch = TransformCultures.FirstOrDefault(delegate(string culture)
            {
                return string.Equals(culture, candidate, StringComparison.OrdinalIgnoreCase);
            });
            if (exactMatch != null)
            {
                return exactMatch;
            }
        }

        // Reached only when no candidate matched exactly; the first array entry with the same
        // language wins, so "pt-PT" yields "pt-BR".
        foreach (var candidate in candidateCultures)
        {
            // A candidate name that cannot be resolved is skipped and the next one is tried.
            try
            {
                var candidateInfo = CultureInfo.GetCultureInfo(candidate);
                var language = candidateInfo.TwoLetterISOLanguageName;
                var languageMatch = TransformCultures.FirstOrDefault(delegate(string culture)
                {
                    return string.Equals(CultureInfo.GetCultureInfo(culture).TwoLetterISOLanguageName, language, StringComparison.OrdinalIgnoreCase);
                });
                if (languageMatch != null)
                {
                    return languageMatch;
                }
            }
            catch (CultureNotFoundException)
            {
            }
        }

        return DefaultCulture;
    }

    /// <summary>
    /// Resource names must follow this pattern, e.g. "SelvoRiaSetup.de-DE.mst".
    /// </summary>
    private static string GetEmbeddedTransformName(string culture)
    {
        return "SelvoRiaSetup." + culture + ".mst";
    }

    private static int RunMsi(string msiPath, string transformPath, string[] args)
    {
        // The package path is quoted because the temp path may contain spaces.
        var arguments = "/i \"" + msiPath + "\"";
        if (!string.IsNullOrEmpty(transformPath))
        {
            arguments += " TRANSFORMS=\"" + transformPath + "\"";
        }
        if (args != null && args.Length > 0)
        {
            // Forwarded arguments come after the generated ones, in their original order.
            arguments += " " + string.Join(" ", QuoteArguments(args));
        }

        var startInfo = new ProcessStartInfo();
        startInfo.FileName = "msiexec.exe";
        startInfo.Arguments = arguments;
        startInfo.UseShellExecute = false;

        using (var process = Process.Start(startInfo))
        {
            if (process == null)
            {
                throw new InvalidOperationException("Failed to start Windows Installer.");
            }

            // Blocks until msiexec exits so that Main's cleanup never deletes files the installer
            // is still reading.
            process.WaitForExit();
            return process.ExitCode;
        }
    }

    /// <summary>
    /// A null argument becomes an empty string. An argument containing a space or a double quote is
    /// wrapped in quotes, with inner quotes escaped as backslash-quote: `a"b` becomes `"a\"b"`. All
    /// other arguments pass through unchanged.
    /// </summary>
    private static string[] QuoteArguments(string[] args)
    {
        var quoted = new string[args.Length];
        for (var i = 0; i < args.Length; i++)
        {
            var value = args[i] ?? string.Empty;
            if (value.IndexOf(' ') >= 0 || value.IndexOf('"') >= 0)
            {
                value = "\"" + value.Replace("\"", "\\\"") + "\"";
            }

            quoted[i] = value;
        }

        return quoted;
    }

    private sealed class ExtractedInstallerPayload
    {
        public string MsiPath { get; set; }
        /// <summary>
        /// Left null when the default culture is selected; RunMsi then adds no TRANSFORMS property.
        /// </summary>
        public string TransformPath { get; set; }
    }
}
