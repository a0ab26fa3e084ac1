/*
 * A modal window that uploads one file through the embedded simpleUploadView and reports the
 * outcome. Upload starts the transfer with a completion callback and then blocks in ShowDialog. On
 * success FileUploadedCallback receives the result; on failure the error text appears on a cover
 * layer, and dismissing it closes the window. Every close goes through Window_Closing, which
 * cancels the transfer.
 */
using Melverix.Linkup.Client;
using Melverix.Linkup.Client.Controls;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// SimpleUploadWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SimpleUploadWindow : Window
    {
        /// <summary>
        /// 遮盖层
        /// </summary>
        UIElementCover cover = null;
        /// <summary>
        /// 提示信息面板
        /// </summary>
        CoverMessageBoxView message = null;
        /// <summary>
        /// 上传成功之后的回调方法
        /// </summary>
        public System.Action<FileUploadedCallbackArgs> FileUploadedCallback { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleUploadWindow"/> class.
        /// </summary>
        public SimpleUploadWindow()
        {
            InitializeComponent();
            // The cover and message box are built once here over rootGrid and reused for any
            // failure.
            cover = new UIElementCover(rootGrid);
            message = new CoverMessageBoxView(cover);
        }


        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            
        }

        /// <summary>
        /// Uploads the specified file.
        /// </summary>
        /// <param name="file">The file.</param>
        public void Upload(string file) {
            this.Upload(file, null);
        }

        /// <summary>
        /// Uploads the specified file.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="headers">Http Headers</param>
        public void Upload(string file, Dictionary<string, string> headers)
        {
            // The transfer starts before ShowDialog, because ShowDialog does not return until the
            // window closes.
            simpleUploadView.Upload(file, headers, (r) =>
            {
                // On success this callback leaves the window open, so closing it is left to
                // FileUploadedCallback or the user.
                if (r.Result.Successful)
                {
                    if (FileUploadedCallback != null)
                    {
                        FileUploadedCallback(r);
                    }
                }
                else
                {
                    this.message.Image = MessageBoxImage.Error;
                    this.message.Text = r.Result.Message;
                    this.message.Button = MessageBoxButton.OK;
                    // Confirming the error message closes the window, which in turn runs
                    // Window_Closing.
                    this.message.Callback = aa =>
                    {
                        this.Close();
                    };
                    cover.ChildContent = this.message;
                    cover.Show();
                }
            });
            ShowDialog();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Runs on every close, including after a finished upload or after the error message.
            simpleUploadView.Cancel();
        }
    }
}
