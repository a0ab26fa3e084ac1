/*
 * A confirmation dialog that previews an image before it is sent. On load it decodes the file at
 * ImageFilePath into the image control, and its buttons end ShowDialog with true or false.
 * ImageFilePath must hold an absolute path before the window loads.
 */
using Microsoft.Win32;
using Melverix.Linkup.Client;
using System;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// SendImagesConfirmView.xaml 的交互逻辑
    /// </summary>
    public partial class SendImagesConfirmView : Window
    {
        #region 属性
        /// <summary>
        /// 文件路径
        /// </summary>
        public string ImageFilePath { get; set; }

        /// <summary>
        /// 支持初始化设置发送按钮启用状态
        /// </summary>
        public bool SendButtonEnabled
        {
            get { return btnOK.IsEnabled; }
            set { btnOK.IsEnabled = value; }
        }
        #endregion

        #region 构造方法
        public SendImagesConfirmView()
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

            //加载图片
            var bitmap = new BitmapImage();
            // Property changes must sit between BeginInit and EndInit; the image is decoded when
            // EndInit runs.
            bitmap.BeginInit();
            // OnLoad reads the whole file into memory during EndInit, so the file is not held open
            // afterwards while the preview stays on screen.
            bitmap.CacheOption = BitmapCacheOption.OnLoad;
            // Skips WPF's image cache, so a file rewritten at the same path shows its current
            // content rather than an earlier decoded copy.
            bitmap.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
            // Because of UriKind.Absolute, a relative path throws UriFormatException and a null
            // path throws ArgumentNullException, both inside this Loaded handler.
            bitmap.UriSource = new Uri(ImageFilePath, UriKind.Absolute);
            bitmap.EndInit();
            this.image.Source = bitmap;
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
