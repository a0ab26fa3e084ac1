/*
 * Window that shows the free-version taboo-words warning page in a WebView2 control. The wrapper
 * is created when the window loads. A crash is handled by logging a client exception and showing
 * the message, and the wrapper is disposed when the window closes.
 */
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Common;
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Shell
{
    /// <summary>
    /// FreeVersionTabooWordsWarningView.xaml 的交互逻辑
    /// </summary>
    public partial class FreeVersionTabooWordsWarningView : Window
    {
        private WebView2Wrap webViewWrap;
        public FreeVersionTabooWordsWarningView()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Initialize();
        }

        private void Initialize()
        {
            this.webViewWrap = new WebView2Wrap(webView);
            webViewWrap.Crashed = msg => { RunEnvironment.CreateClientException(msg); MessageBox.Show(msg, AppEnvironment.ProductName, MessageBoxButton.OK, MessageBoxImage.Error); };
            this.webViewWrap.Navigate("page/kest/kp/freeversiontabooWarning.html");
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The null-conditional is needed because Closing can run before Loaded has created the
            // wrapper.
            webViewWrap?.Dispose();
        }
    }
}
