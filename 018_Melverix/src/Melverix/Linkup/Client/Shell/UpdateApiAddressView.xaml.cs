/*
 * Dialog for editing the API address. On load it shows the stored address. On OK it saves the
 * trimmed text to the configuration service, publishes ApiAddressUpdatedEvent through the shared
 * Prism event aggregator, then starts the updater executable with the address as one quoted
 * argument. Cancel closes with a false dialog result and changes nothing.
 */
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows;

using Prism.Events;

using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Common;

namespace Melverix.Linkup.Client.Shell
{
    /// <summary>
    /// UpdateApiAddressView.xaml 的交互逻辑
    /// </summary>
    public partial class UpdateApiAddressView : Window
    {
        #region 字段
        private ConfigurationService _configurationService = ServiceUnity.ConfigurationService;
        private IEventAggregator _eventAggregator = ServiceUnity.EventAggregator;
        #endregion

        #region 构造函数
        public UpdateApiAddressView()
        {
            this.InitializeComponent();
        }
        #endregion

        #region 事件处理
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtApiAddress.Text = this._configurationService.ApiAddress;
        }
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Trimming happens once, before the save, so the stored, published and passed values
            // are identical.
            string apiAddress = this.txtApiAddress.Text.Trim();
            this._configurationService.ApiAddress = apiAddress;
            this._eventAggregator.GetEvent<ApiAddressUpdatedEvent>().Publish(new ApiAddressUpdatedEventArgs(apiAddress));
            // 找到 updater
            string programPath = Path.Combine(AppEnvironment.StartupPath, "Updater", "Melverix.Linkup.Client.Updater.exe");
            if (!File.Exists(programPath))
            {
                MessageBox.Show(ShellLanguage.Current.Shell_UpdateApiAddressView_UpdaterNotFound + "Melverix.Linkup.Client.Updater.exe", "提示", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                try
                {
                    var args = QuoteArgument("apiaddress:" + apiAddress);
                    Process.Start(programPath, args);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, ShellLanguage.Current.Shell_UpdateApiAddressView_UpdaterFailed, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            // The dialog closes with true even when the updater is missing or fails to start,
            // because the address was already saved and published above.
            this.DialogResult = true;
            this.Close();
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
        #endregion

        /// <summary>
        /// Quotes the argument for Windows command-line parsing. Backslashes just before an
        /// embedded quote are doubled and the quote is escaped, and a trailing backslash run is
        /// doubled so it cannot escape the closing quote. For example, apiaddress:a"b becomes
        /// "apiaddress:a\"b", and x\ becomes "x\\".
        /// </summary>
        private static string QuoteArgument(string argument)
        {
            var escaped = Regex.Replace(argument, @"(\\*)""", @"$1$1\""");
            escaped = Regex.Replace(escaped, @"(\\+)$", @"$1$1");
            return "\"" + escaped + "\"";
        }
    }
}
