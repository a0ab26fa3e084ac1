/*
 * Uploads one file to the API's admin upload address and shows its progress on a progress bar. The
 * uploader's start and progress events are marshalled onto the UI dispatcher to set the bar's
 * maximum and value. When the request ends, the response is turned into a NormalResult, the Close
 * action runs, and the caller's callback gets the file info and the result.
 */
namespace Melverix.Linkup.Client.Core
{
    using Newtonsoft.Json;
    using Melverix.Linkup.ApiContract;
    using Melverix.Linkup.Client.Controls;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;

    public partial class SimpleUploadView : UserControl
    {
        private Uploader uploader = new Uploader();
        private static readonly LocalContextService localContextService = ServiceUnity.LocalContextService;
        private static readonly ConfigurationService configurationService = ServiceUnity.ConfigurationService;

        public SimpleUploadView()
            : base()
        {
            this.InitializeComponent();
            this.uploader.FileStarted += this.Uploader_FileStarted;
            this.uploader.FileProgressChanged += this.Uploader_FileProgressChanged;
        }

        private void SimpleUploadView_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void Uploader_FileProgressChanged(object sender, UploadFileProgressEventArgs e)
        {
            // Without a current application there is no dispatcher to update the bar on, so the
            // update is skipped.
            if (Application.Current == null)
            {
                return;
            }

            Application.Current.Dispatcher.Invoke(delegate
            {
                // Value and Maximum are both byte counts, so the bar fills in proportion to the
                // bytes written.
                this.progressBar.Value = e.WriteBytes;
            });
        }

        private void Uploader_FileStarted(object sender, UploadFileStartEventArgs e)
        {
            if (Application.Current == null)
            {
                return;
            }

            Application.Current.Dispatcher.Invoke(delegate
            {
                this.progressBar.Maximum = e.Bytes;
            });
        }

        public Action<bool> Close { get; set; }

        public void Upload(string file, Action<FileUploadedCallbackArgs> callback)
        {
            this.Upload(file, null, callback);
        }

        public void Upload(string file, Dictionary<string, string> headers, Action<FileUploadedCallbackArgs> callback)
        {
            // Clears any earlier cancel so this upload can run.
            this.uploader.IsCanceled = false;

            List<string> fileList = new List<string>();
            fileList.Add(file);

            UploadArgs uploadArgs = new UploadArgs();
            uploadArgs.Url = configurationService.ApiAddress + "/admin/up";
            // The site code and token from the local context go in first; caller headers are then
            // added on top of them.
            uploadArgs.Header.Add("site", localContextService.Site.Code);
            uploadArgs.Header.Add("token", localContextService.Token);
            uploadArgs.FileList = fileList;

            if (headers != null)
            {
                foreach (var item in headers)
                {
                    uploadArgs.Header.Add(item.Key, item.Value);
                }
            }

            this.uploader.Request(uploadArgs, result =>
            {
                NormalResult<FileUploadResult> normalResult;
                // On success the response body is parsed as JSON. On failure a result is built
                // from the transport message instead.
                if (result.Success)
                {
                    normalResult = JsonConvert.DeserializeObject<NormalResult<FileUploadResult>>(result.ResultContent);
                }
                else
                {
                    normalResult = new NormalResult<FileUploadResult>(result.Message);
                }

                // Close is called with true before the callback, whether or not the upload
                // succeeded.
                if (this.Close != null)
                {
                    this.Close(true);
                }

                if (callback != null)
                {
                    if (normalResult.Successful)
                    {
                        if (normalResult.Data.ResultItemList != null)
                        {
                            foreach (var resultItem in normalResult.Data.ResultItemList)
                            {
                                // Relative URLs get the host address put in front. Example:
                                // "/files/a.png" becomes the host address followed by
                                // "/files/a.png"; URLs starting with "http" are left as they are.
                                if (!resultItem.Url.StartsWith("http"))
                                {
                                    resultItem.Url = RunEnvironment.Environment.HostAddress + resultItem.Url;
                                }
                            }
                        }
                    }

                    FileUploadedCallbackArgs callbackArgs = new FileUploadedCallbackArgs();
                    callbackArgs.FileInfo = new FileInfo(file);
                    callbackArgs.Result = normalResult;

                    callback(callbackArgs);
                }
            });
        }

        public void Cancel()
        {
            this.uploader.Cancel();
        }
    }
}
