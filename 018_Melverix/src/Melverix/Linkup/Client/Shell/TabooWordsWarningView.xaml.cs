/*
 * Window that shows the taboo-words warning page in a WebView2 control, navigating once the window
 * has loaded. A crash in the view logs a client exception and shows the message in an error box.
 */
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Common;
using System.Windows;
using System.Windows.Controls;
using WebView2Wrap = Melverix.Linkup.Client.Controls.WebView2Wrap;

namespace Melverix.Linkup.Client.Shell
{
    /// <summary>
    /// TabooWordsWarningView.xaml 的交互逻辑
    /// </summary>
    public partial class TabooWordsWarningView : Window
    {
        private WebView2Wrap webViewWrap;
        public TabooWordsWarningView()
        {
            InitializeComponent();
        }
        #region "Events"
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Initialize();
        }
        #endregion

        #region "Methods"
        private void Initialize()
        {
            // The wrapper is created here rather than in the constructor, so it is built only once
            // the window has loaded.
            this.webViewWrap = new WebView2Wrap(webView);
            webViewWrap.Crashed = msg => { RunEnvironment.CreateClientException(msg); MessageBox.Show(msg, AppEnvironment.ProductName, MessageBoxButton.OK, MessageBoxImage.Error); };
            this.webViewWrap.Navigate("page/kest/kp/tabooWarning.html");

        }
        #endregion

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing can come before Loaded, which leaves the wrapper null.
            webViewWrap?.Dispose();
        }
    }
}
