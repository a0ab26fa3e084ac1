/*
 * Code-behind for the default personal settings page. Its one handler opens a clicked hyperlink's
 * absolute URI with `Process.Start` and reports any launch failure in a message box.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Server.Models.Dto;

namespace Melverix.Linkup.Client.Modules.StaffPersonalSettings
{
    public partial class StaffPersonalSettingsView_DefaultView : UserControl
    {

        ConfigurationService _configurationService = ServiceUnity.ConfigurationService;

        public StaffPersonalSettingsView_DefaultView()
        {
            this.InitializeComponent();
        }
        private void Hyperlink_RequestNavigate(object sender, RoutedEventArgs e)
        {
            // The handler is only meaningful when wired to a `Hyperlink`, whose `NavigateUri`
            // provides the target.
            Hyperlink hyperlink = sender as Hyperlink;
            try
            {
                Process.Start(new ProcessStartInfo(hyperlink.NavigateUri.AbsoluteUri));
            }
            catch (Exception ex)
            {
                // Any exception thrown while starting the process is shown to the user instead of
                // being propagated.
                MessageBox.Show(ex.Message,"Error!", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
