using System.ComponentModel;
using System.Diagnostics;

namespace SelvoRia.Core;

/// <summary>Asks Windows' service control (sc.exe) about the services a connection relies on.</summary>
public static class ServiceControl
{
    /// <summary>False as well for a service that is not installed or a query that cannot run.</summary>
    public static async Task<bool> IsRunningAsync(string serviceName)
    {
        try
        {
            var (exitCode, output) = await VpnConnection.RunAsync("sc.exe", "query", serviceName).ConfigureAwait(false);
            return exitCode == 0 && output.Contains("RUNNING", StringComparison.Ordinal);
        }
        catch (Win32Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Starts the service with administrator rights, which Windows asks the user to approve; true
    /// when it started or was running already.
    /// </summary>
    public static async Task<bool> StartAsync(string serviceName)
    {
        const int AlreadyRunning = 1056;
        try
        {
            using var process = Process.Start(new ProcessStartInfo("sc.exe")
            {
                ArgumentList = { "start", serviceName },
                UseShellExecute = true,
                Verb = "runas",
                WindowStyle = ProcessWindowStyle.Hidden
            })!;
            await process.WaitForExitAsync().ConfigureAwait(false);
            return process.ExitCode is 0 or AlreadyRunning;
        }
        catch (Win32Exception)
        {
            // The user declined the administrator prompt, or sc.exe could not be started.
            return false;
        }
    }
}
