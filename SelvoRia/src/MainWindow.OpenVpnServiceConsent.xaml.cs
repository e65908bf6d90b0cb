/*
 * Asks the user whether to start the OpenVPN service, then starts it through the view model and
 * reports the outcome in a second dialog. Both dialogs attach to the window's root so they appear
 * over this window.
 */
using System;
using Microsoft.UI.Xaml;

namespace SelvoRia
{
    public sealed partial class MainWindow : Window
    {
        private async void ShowOpenVpnServiceConsent()
        {
            var dialog = new Microsoft.UI.Xaml.Controls.ContentDialog
            {
                Title = "SelvoRia",
                Content = "The OpenVPN service isn't running, so the connection can't set up routing. Start it now? You may be asked to approve an administrator prompt.",
                PrimaryButtonText = "Start Service",
                CloseButtonText = "Cancel",
                DefaultButton = Microsoft.UI.Xaml.Controls.ContentDialogButton.Primary,
                XamlRoot = Root.XamlRoot
            };
            // Any exception from showing either dialog or from starting the service is caught
            // here, so this async void method ends without raising it.
            try
            {
                var result = await dialog.ShowAsync();
                // Cancel or any other dismissal gives a non-primary result and stops here.
                if (result != Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary) return;
                // The returned flag picks which message the follow-up dialog shows.
                bool ok = await Vm.StartOpenVpnServiceAsync();
                var outcome = new Microsoft.UI.Xaml.Controls.ContentDialog
                {
                    Title = "SelvoRia",
                    Content = ok ? "The OpenVPN service is now running. Try connecting again." : "The OpenVPN service could not be started. Try starting it from an administrator prompt.",
                    CloseButtonText = "OK",
                    XamlRoot = Root.XamlRoot
                };
                await outcome.ShowAsync();
            }
            catch { }
        }
    }
}
