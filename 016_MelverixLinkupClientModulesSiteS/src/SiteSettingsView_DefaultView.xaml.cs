/*
 * Shows the module's default page and opens its hyperlinks from the code-behind.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Melverix.Linkup.Client.Core;

namespace Melverix.Linkup.Client.Modules.SiteSettings
{
    /// <summary>
    /// SiteSettingsView_DefaultView.xaml 的互動邏輯
    /// </summary>
    public partial class SiteSettingsView_DefaultView : UserControl
    {
        // 屬性
        private ConfigurationService _configurationService = ServiceUnity.ConfigurationService;

        public SiteSettingsView_DefaultView()
        {
            InitializeComponent();
        }

        private void Hyperlink_RequestNavigate(object sender, RoutedEventArgs e)
        {
            Hyperlink link = sender as Hyperlink;
            try
            {
                // The link's absolute URI is handed to Process.Start. Any exception is shown as an
                // error box titled with the product name instead of leaving the event handler.
                Process.Start(new ProcessStartInfo(link.NavigateUri.AbsoluteUri));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ServiceUnity.ProductName, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
