/*
 * A confirmation dialog shown before a file is sent. On load it fills in the file's name, full
 * path and size from FilePath. Its buttons end ShowDialog with true to send or false to cancel.
 * Callers set FilePath, and SendButtonEnabled if needed, before showing it.
 */
using Microsoft.Win32;
using Melverix.Linkup.Client;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// SendFilesConfirmView.xaml 的交互逻辑
    /// </summary>
    public partial class SendFilesConfirmView : Window
    {
        #region 属性
        /// <summary>
        /// 文件路径
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 支持初始化设置发送按钮启用状态
        /// </summary>
        public bool SendButtonEnabled
        {
            // Reads and writes the button directly, which works at any time after the constructor
            // has run InitializeComponent.
            get { return btnOK.IsEnabled; }
            set { btnOK.IsEnabled = value; }
        }
        #endregion

        #region 构造方法
        public SendFilesConfirmView()
        {
            InitializeComponent();
        } 
        #endregion

        #region Loaded
        /// <summary>
        /// 窗体加载完成后的事件
        /// 绑定视图数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendFilesConfirmView_Loaded(object sender, RoutedEventArgs e)
        {
            // An empty FilePath, or a file that does not exist, leaves the text blocks as the XAML
            // defines them; the buttons still work.
            if (string.IsNullOrEmpty(FilePath)) { return; }
            FileInfo file = new FileInfo(FilePath);
            if (file.Exists == false) { return; }

            //节点赋值
            txtFileName.Text = file.Name;
            txtPath.Text = file.FullName;
            // Converts bytes to binary megabytes rounded to two places: 3,670,016 bytes gives 3.5,
            // and 12,345,678 bytes gives 11.77.
            double size = file.Length / 1024.0 / 1024.0;
            size = Math.Round(size, 2);
            // Small files round to 0. A 2,000-byte file is 0.0019 MB, which becomes 0 after
            // rounding, so it shows as 0.01MB instead.
            if (size == 0) { size = 0.01; }
            // ToString uses the current culture, so the decimal separator follows the user's
            // settings.
            txtSize.Text = size.ToString() + "MB";
        } 
        #endregion

        #region 事件
        /// <summary>
        /// 点击“确定”按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// 点击“取消”按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.Close();
        }


        private void Window_Closed(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
