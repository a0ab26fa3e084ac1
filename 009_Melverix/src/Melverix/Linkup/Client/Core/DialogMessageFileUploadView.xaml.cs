/*
 * A WPF control that uploads queued file paths one at a time through an Uploader and shows the
 * current file name, a processed/total counter and a progress bar. Upload enqueues a path and
 * starts the chain only when none is running. UploadFile dequeues the next usable path, posts it
 * and, in the request callback, parses the result, makes relative URLs absolute, reports through
 * FileUploadedCallback and calls itself again. The chain ends when the queue is empty or the
 * uploader reports a cancel, which clears Uploading and raises AllFileCompleteCallback.
 */
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Infrastructure;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using static Melverix.Linkup.Client.Controls.Uploader;
using Newtonsoft.Json;
using Melverix.Linkup.ApiContract;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// DialogMessageFileUploadView.xaml 的交互逻辑
    /// </summary>
    public partial class DialogMessageFileUploadView : UserControl
    {
        /// <summary>
        /// Static, so these are resolved once from ServiceUnity and shared by every instance of the
        /// control.
        /// </summary>
        private static readonly LocalContextService LocalContextService = ServiceUnity.LocalContextService;
        private static readonly ConfigurationService ConfigurationService = ServiceUnity.ConfigurationService;
        /// <summary>
        /// 是否正在上传
        /// </summary>
        private bool Uploading = false;
        /// <summary>
        /// 文件总数
        /// </summary>
        private int FileCount = 0;
        /// <summary>
        /// 已开始处理的文件数
        /// </summary>
        private int FileProcessedCount = 0;
        /// <summary>
        /// 文件上传完成回调
        /// </summary>
        public Action<FileUploadedCallbackArgs> FileUploadedCallback { get; set; }
        /// <summary>
        /// 全部文件完成回调
        /// </summary>
        public Action AllFileCompleteCallback { get; set; }
        /// <summary>
        /// 上传器
        /// </summary>
        private readonly Uploader uploader = new Uploader();
        /// <summary>
        /// 等待上传的文件
        /// </summary>
        private ConcurrentQueue<string> waitUploadFile = new ConcurrentQueue<string>();
        /// <summary>
        /// 客户Id
        /// </summary>
        public Guid CustomerId { get; set; }
        /// <summary>
        /// 构造
        /// </summary>
        public DialogMessageFileUploadView()
        {
            this.InitializeComponent();
            // Start and progress events feed the progress bar: Maximum is set when a file starts
            // and Value as bytes are written, so 512 of 2048 bytes shows a quarter-full bar.
            this.uploader.FileStarted += Uploader_FileStarted;
            this.uploader.FileProgressChanged += Uploader_FileProgressChanged;
            this.uploader.Canceled += Uploader_Canceled;
        }

        private void Control_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void Uploader_FileProgressChanged(object sender, UploadFileProgressEventArgs e)
        {
            // Application.Current can be null while the application shuts down, and the Dispatcher
            // call below would then throw.
            if (Application.Current == null)
            {
                return;
            }
            // Invoke blocks the raising thread until the bar is updated on the UI thread.
            Application.Current.Dispatcher.Invoke(delegate ()
            {
                this.progressBar.Value = e.WriteBytes;

            });
        }

        private void Uploader_FileStarted(object sender, UploadFileStartEventArgs e)
        {
            if (Application.Current == null)
            {
                return;
            }
            Application.Current.Dispatcher.Invoke(delegate ()
            {
                this.progressBar.Maximum = e.Bytes;
            });
        }

        /// <summary>
        /// Nothing happens here; UploadFile sees the cancel through uploader.IsCanceled.
        /// </summary>
        private void Uploader_Canceled(object sender, UploadCancelEventArgs e)
        {

        }

        /// <summary>
        /// 上传指定的文件
        /// </summary>
        /// <param name="file"></param>
        public void Upload(string file)
        {
            this.waitUploadFile.Enqueue(file);
            // FileCount counts every enqueued path, including ones later skipped as empty or
            // missing, so three paths with one missing end at "2/3".
            this.FileCount++;
            this.txtFileCount.Text = $"{this.FileProcessedCount}/{this.FileCount}";
            // When a chain is already running, it picks this file up after its current request
            // finishes.
            if (!this.Uploading)
            {
                UploadFile();
            }
        }


        private void UploadFile()
        {
            this.Uploading = true;
            // This branch is also the normal end of every chain, so AllFileCompleteCallback fires
            // once per drained queue or cancel.
            if (this.uploader.IsCanceled || this.waitUploadFile.Count == 0)
            {
                this.Uploading = false;
                if (this.AllFileCompleteCallback != null)
                {
                    this.AllFileCompleteCallback();
                }
                return;
            }
            // The TryDequeue result is not checked; an empty queue leaves file null, which the
            // next check skips.
            this.waitUploadFile.TryDequeue(out string file);
            // Empty entries and paths that no longer exist are dropped without counting them as
            // processed.
            if (string.IsNullOrEmpty(file))
            {
                UploadFile();
                return;
            }
            var fileInfo = new FileInfo(file);
            if (!fileInfo.Exists)
            {
                UploadFile();
                return;
            }
            this.txtFileName.Text = fileInfo.Name;
            // Counted before the request, so the counter includes the file in progress.
            this.FileProcessedCount++;
            this.txtFileCount.Text = $"{this.FileProcessedCount}/{this.FileCount}";


            UploadArgs uploadArgs = new UploadArgs();
            // API address plus the relative chat upload path for the current site id.
            uploadArgs.Url = $"{ConfigurationService.ApiAddress}{RunEnvironment.Environment.GetRelativePath_File(RunEnvironment.Environment.File_UploadPath.Chat, LocalContextService.Site.Id, false)}";
            uploadArgs.Header.Add("sc", LocalContextService.Site.Code);
            uploadArgs.Header.Add("at", LocalContextService.Token);
            uploadArgs.Header.Add("act", "dialog");
            // One file per request, so each callback belongs to exactly the fileInfo captured
            // here.
            uploadArgs.FileList.Add(file);
            this.uploader.Request(uploadArgs, delegate (UploadResult result)
            {
                // A canceled result reports nothing but still calls UploadFile, which then sees
                // IsCanceled and ends the chain.
                if (!result.Canceled)
                {
                    NormalResult<FileUploadResult> normalResult;
                    if (result.Success)
                    {
                        // A successful request carries a JSON body; a failed one is wrapped from
                        // its message.
                        normalResult = JsonConvert.DeserializeObject<NormalResult<FileUploadResult>>(result.ResultContent);
                    }
                    else
                    {
                        normalResult = new NormalResult<FileUploadResult>(result.Message);
                    }
                    if (this.FileUploadedCallback != null)
                    {
                        // URL rewriting happens only when FileUploadedCallback is set; a URL
                        // already starting with "http" is kept, any other gets HostAddress
                        // prepended.
                        if (normalResult.Successful && normalResult.Data.ResultItemList != null)
                        {
                            foreach (var item in normalResult.Data.ResultItemList)
                            {
                                if (!item.Url.StartsWith("http"))
                                {
                                    item.Url = $"{RunEnvironment.Environment.HostAddress}{item.Url}";
                                }
                            }
                        }


                        FileUploadedCallbackArgs fileUploadedCallbackArgs = new FileUploadedCallbackArgs();
                        fileUploadedCallbackArgs.FileInfo = fileInfo;
                        fileUploadedCallbackArgs.Result = normalResult;
                        this.FileUploadedCallback(fileUploadedCallbackArgs);
                    }
                }
                // Runs after success and failure alike, so one failed file does not stop the rest
                // of the queue.
                UploadFile();
            });
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Only signals the uploader; the queue is left as is and the chain stops through
            // IsCanceled.
            this.uploader.Cancel();
        }
    }
}
