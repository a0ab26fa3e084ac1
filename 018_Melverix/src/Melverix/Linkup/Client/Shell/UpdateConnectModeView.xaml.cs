/*
 * Dialog for choosing between the http and tcp connection modes. On load it checks the radio
 * button matching the stored mode. On OK it saves the chosen mode to the configuration service and
 * starts the updater executable with a connectmode argument. No event is published here, and
 * Cancel closes with a false result without saving.
 */
using System.Diagnostics;
using System.IO;
using System.Windows;

using Prism.Events;

using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Common;

namespace Melverix.Linkup.Client.Shell
{
    /// <summary>
    /// UpdateConnectModeView.xaml 的交互逻辑
    /// </summary>
    public partial class UpdateConnectModeView : Window
    {
        #region 字段
        private ConfigurationService _configurationService = ServiceUnity.ConfigurationService;
        private IEventAggregator _eventAggregator = ServiceUnity.EventAggregator;
        #endregion

        #region 构造函数
        public UpdateConnectModeView()
        {
            this.InitializeComponent();
        }
        #endregion

        #region 事件处理
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Any stored value other than exactly "http" selects tcp, including null or a
            // different letter case.
            if (this._configurationService.ConnectMode == "http")
            {
                this.radioButtonHttp.IsChecked = true;
            }
            else
            {
                this.radioButtonTcp.IsChecked = true;
            }
        }
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Tcp is the default, so the mode stays tcp whenever the http button is not checked.
            var connectMode = "tcp";
            if (this.radioButtonHttp.IsChecked.Value)
            {
                connectMode = "http";
            }
            this._configurationService.ConnectMode = connectMode;

            // 找到 updater
            string programPath = Path.Combine(AppEnvironment.StartupPath, "Updater", "Melverix.Linkup.Client.Updater.exe");
            if (!File.Exists(programPath))
            {
                MessageBox.Show(ShellLanguage.Current.Shell_UpdateConnectModeView_UpdaterNotFound, "提示", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                try
                {
                    // No quoting is needed, because the value is always one of two fixed words
                    // without spaces or quotes.
                    var args = "connectmode:" + connectMode;
                    Process.Start(programPath, args);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, ShellLanguage.Current.Shell_UpdateConnectModeView_UpdaterFailed, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            // The result is true even if starting the updater failed, since the mode was already
            // saved above.
            this.DialogResult = true;
            this.Close();
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
        #endregion
    }
}
