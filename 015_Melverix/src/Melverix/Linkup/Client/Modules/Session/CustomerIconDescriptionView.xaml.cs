/*
 * A single reusable help window shown through ShowInstance. It is recreated only after it has been
 * closed. It restores the last state it had that was not minimized, so reopening a minimized
 * window brings it back normal or maximized.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Melverix.Linkup.Client.Languages;

namespace Melverix.Linkup.Client.Modules.Session
{
    /// <summary>
    /// CustomerIconDescriptionView.xaml 的交互逻辑
    /// </summary>
    public partial class CustomerIconDescriptionView : Window
    {

        /// <summary>
        /// Shared window kept across ShowInstance calls until it is closed and unloaded.
        /// </summary>
        private static CustomerIconDescriptionView _instance;

        private WindowState state = System.Windows.WindowState.Maximized;


        #region << 构造函数 >>
        public CustomerIconDescriptionView()
        {
            InitializeComponent();
            btnCancel.Content = ShellLanguage.Current.Close;
            // Replaces the Maximized default with whatever state InitializeComponent left the
            // window in.
            state = this.WindowState;
        }
        #endregion

        #region << 视图事件处理 >>

        private void Window_StateChanged(object sender, EventArgs e)
        {
            // Minimized is never stored, so ShowInstance restores to Normal or Maximized.
            if (this.WindowState != WindowState.Minimized)
            {
                state = this.WindowState;
            }
        }


        #endregion


        #region << 其他方法 >>


        /// <summary>
        /// 创建先一个本窗体的实例。
        /// </summary>
        public static void ShowInstance()
        {
            // A closed window reports IsLoaded false and cannot be shown again, so a fresh
            // instance takes its place.
            if (_instance == null || (_instance != null && _instance.IsLoaded == false))
            {
                _instance = new CustomerIconDescriptionView();
            }

            _instance.Show();
            _instance.WindowState = _instance.state;
            _instance.Activate();
        }


        #endregion

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
