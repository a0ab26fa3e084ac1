/*
 * Single-instance WPF window that shows PC and mobile web-chat URLs, built from the resource
 * address and the site code when it loads, and opens clicked links. ShowInstance reuses the cached
 * window while it is still loaded, otherwise creates a new one, then restores the last
 * non-minimized state that WindowStateChange recorded.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Melverix.Linkup.Client.Core.Views
{
    public partial class WebChatGuideView : Window
    {
        private static WebChatGuideView instance;
        private WindowState preState = WindowState.Maximized;

        public WebChatGuideView()
        {
            InitializeComponent();

            this.preState = this.WindowState;
        }

        private void WindowStateChange(object sender, EventArgs e)
        {
            // Minimized is not recorded, so reopening restores the last visible state instead of
            // staying minimized.
            if (this.WindowState != WindowState.Minimized)
            {
                this.preState = this.WindowState;
            }
        }

        public static void ShowInstance()
        {
            // A closed WPF window cannot be shown again and is no longer loaded, so a new instance
            // replaces it.
            if (instance == null || (instance != null && !instance.IsLoaded))
            {
                instance = new WebChatGuideView();
            }

            instance.Show();
            instance.WindowState = instance.preState;
            instance.Activate();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtWebChatUrl_PC.Text = RunEnvironment.Environment.ResourceAddress + "/piechat/?sm=" + ServiceUnity.LocalContextService.SiteCode;
            this.txtWebChatUrl_Mobile.Text = RunEnvironment.Environment.ResourceAddress + "/piechat/webmobile/?sm=" + ServiceUnity.LocalContextService.SiteCode;
        }

        private void Link_Click(object sender, RoutedEventArgs e)
        {
            Hyperlink h = (sender as Hyperlink);

            try
            {
                // The shell opens the absolute URI with its default handler, and a failure shows
                // the error message instead of throwing.
                System.Diagnostics.Process.Start(new ProcessStartInfo(h.NavigateUri.AbsoluteUri));

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
