/*
 * Dialog for choosing the interface language from a fixed list of eight entries, each pairing a
 * display name with a code. The constructor fills and binds the list, and Window_Loaded selects
 * the stored language or falls back to en-US. OK passes the selected code to the updater
 * executable as a language argument. The choice is not written to the configuration service here;
 * only the updater receives it.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows;

using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Common;

namespace Melverix.Linkup.Client.Shell
{
    /// <summary>
    /// UpdateLanguageView.xaml 的交互逻辑
    /// </summary>
    public partial class UpdateLanguageView : Window
    {
        #region 字段
        private ConfigurationService _configurationService = ServiceUnity.ConfigurationService;
        /// <summary>
        /// Backing items for the list: each Name is what the user sees, and each Value is the code
        /// used for selection and for the updater argument.
        /// </summary>
        private List<SelectItem> _selectItems = new List<SelectItem>();
        #endregion

        #region 构造函数
        public UpdateLanguageView()
        {
            this.InitializeComponent();

            this._selectItems.Add(new SelectItem() { Name = "zh-CN", Value = "zh-CHS" });
            this._selectItems.Add(new SelectItem() { Name = "中文", Value = "zh-CHT" });
            this._selectItems.Add(new SelectItem() { Name = "English", Value = "en-US" });
            this._selectItems.Add(new SelectItem() { Name = "日本語", Value = "ja-JP" });
            this._selectItems.Add(new SelectItem() { Name = "한국어", Value = "ko-KR" });
            this._selectItems.Add(new SelectItem() { Name = "Tiếng Việt", Value = "vi-VN" });
            this._selectItems.Add(new SelectItem() { Name = "Français", Value = "fr-FR" });
            this._selectItems.Add(new SelectItem() { Name = "ไทย", Value = "th-TH" });

            // Binding through these member paths makes SelectedValue read and write the code
            // string rather than the item object.
            this.languageList.DisplayMemberPath = "Name";
            this.languageList.SelectedValuePath = "Value";
            this.languageList.ItemsSource = this._selectItems;
        }
        #endregion

        #region 事件处理
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // If the stored code matches no Value, such as null or an unlisted code, nothing is
            // selected and the check below picks en-US. This keeps SelectedValue non-null when the
            // OK handler calls ToString on it.
            this.languageList.SelectedValue = this._configurationService.Language;
            if (this.languageList.SelectedItem == null)
            {
                this.languageList.SelectedValue = "en-US";
            }
        }
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            var language = this.languageList.SelectedValue.ToString();
            // 找到 updater
            string programPath = Path.Combine(AppEnvironment.StartupPath, "Updater", "Melverix.Linkup.Client.Updater.exe");
            if (!File.Exists(programPath))
            {
                MessageBox.Show(ShellLanguage.Current.Shell_UpdateLanguageView_UpdaterNotFound, "提示", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                try
                {
                    // The code is passed unquoted; every listed code is a single token without
                    // spaces or quotes.
                    var args = "language:" + language;
                    Process.Start(programPath, args);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, ShellLanguage.Current.Shell_UpdateLanguageView_UpdaterFailed, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            // The dialog closes with true even when the updater is missing or fails to start.
            this.DialogResult = true;
            this.Close();
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
        #endregion

        #region 类公开属性
        /// <summary>
        /// Simple holder for one list entry, private to this dialog, whose Name and Value are bound
        /// through the paths set in the constructor.
        /// </summary>
        class SelectItem
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }
        #endregion
    }
}
