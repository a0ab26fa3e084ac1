using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using uohiO6Kq9Aj1BgwyRT;
#if UPGRADER
// 002 (the Upgrader) builds this file too, over its own event-argument classes and file info.
using StartedEventArgs = StartedEvents.StartedEventArgs;
using ProgressEventArgs = TransferEvents.TransferProgressEventArgs;
using FailureEventArgs = FailureEvents.FailureEventArgs;
using MessageEventArgs = NameValueEvents.NameValueEventArgs;
using TransferEventArgs = DownloadEvents.DownloadEventArgs;
using NoticeEventArgs = StatusEvents.StatusMessageEventArgs;
using RangeEventArgs = RangeEvents.RangeEventArgs;
using CompletedEventArgs = CompletedEvents.CompletedEventArgs;
using StoppedEventArgs = StoppedEvents.StoppedEventArgs;
using DownloadTask = Downloading.DownloadTask;
#else
using App.Completion;
using App.Downloading;
using App.Failures;
using App.Messages;
using App.Progress;
using App.Ranges;
using App.Starting;
using App.Stopping;
using App.Transfers;
using App.Notices;
#endif

namespace Downloads
{
    /// <summary>
    /// Downloads a queue of files on a background thread into DownloadPath, resuming from partial
    /// local files, and raises events to listeners. All events are raised on the worker thread, not
    /// on the caller's thread.
    /// </summary>
    internal class FileDownloader : IDisposable
    {
        public FileDownloader()
        {
        }

        #region Property

        /// <summary>
        /// 是否正在下载。
        /// </summary>
        [Browsable(false)]
        public bool IsRunning
        {
            // True only while a worker thread started by Start is still alive. Start uses this to
            // allow one run at a time.
            get { return downloadThread != null && downloadThread.IsAlive; }
        }

        /// <summary>
        /// Each chunk of this size that is read raises both a FileProgress and a TotalProgress
        /// event, so a smaller buffer means more events.
        /// </summary>
        private static readonly int BufferSize = 1024 * 2;

        /// <summary>
        /// The worker thread reads this queue during Run, and every queued task is processed again
        /// on each Start.
        /// </summary>
        private List<DownloadTask> files = new List<DownloadTask>(); //要下载的文件路径
        /// <summary>
        /// 总文件大小。
        /// </summary>
        private long totalSize = 0;

        /// <summary>
        /// 已下载的文件大小。
        /// </summary>
        private long downloadedSize = 0;

        /// <summary>
        /// 取消。
        /// </summary>
        private bool cancel = false;

        /// <summary>
        /// 下载线程。
        /// </summary>
        private Thread downloadThread;


        /// <summary>
        /// 覆盖已存在的文件。
        /// </summary>
        private bool overwriteExisting;

        /// <summary>
        /// 代理服务器。
        /// </summary>
        [DefaultValue("")]
        public string ProxyAddress
        {
            get { return proxyAddress; }
            set { proxyAddress = value; }
        }

        /// <summary>
        /// 登录用户名。
        /// </summary>
        [DefaultValue("")]
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        /// <summary>
        /// 登录密码。
        /// </summary>
        [DefaultValue("")]
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        private string proxyAddress; //代理服务器
        private string userName; //登录用户名
        private string password; //登录密码

        /// <summary>
        /// 下载目录。
        /// </summary>
        public string DownloadPath
        {
            get { return downloadPath; }
            set { downloadPath = value; }
        }

        private string downloadPath; //下载目录


        #region 事件处理

        /// <summary>
        /// 下载开始。
        /// </summary>
        private event EventHandler<StartedEventArgs> Started;

        /// <summary>
        /// 获取文件大小。
        /// </summary>
        private event EventHandler<ProgressEventArgs> Prepared;

        /// <summary>
        /// 下载异常。
        /// </summary>
        private event EventHandler<FailureEventArgs> Error;

        private event EventHandler<MessageEventArgs> FileStarted;

        /// <summary>
        /// 单个文件下载中事件。
        /// </summary>
        private event EventHandler<TransferEventArgs> FileProgress;

        /// <summary>
        /// 单个文件下载完成事件。
        /// </summary>
        private event EventHandler<NoticeEventArgs> FileCompleted;

        /// <summary>
        /// 总文件下载中事件。
        /// </summary>
        private event EventHandler<RangeEventArgs> TotalProgress;

        /// <summary>
        /// 全部下载完成事件。
        /// </summary>
        private event EventHandler<CompletedEventArgs> Completed;

        /// <summary>
        /// 用户取消下载事件。
        /// </summary>
        private event EventHandler<StoppedEventArgs> Stopped;

        public void AddStartedHandler(EventHandler<StartedEventArgs> e)
        {
            Started += e;
        }

        public void RemoveStartedHandler(EventHandler<StartedEventArgs> e)
        {
            Started -= e;
        }

        public void AddPreparedHandler(EventHandler<ProgressEventArgs> e)
        {
            Prepared += e;
        }

        public void RemovePreparedHandler(EventHandler<ProgressEventArgs> e)
        {
            Prepared -= e;
        }

        public void AddErrorHandler(EventHandler<FailureEventArgs> e)
        {
            Error += e;
        }

        public void RemoveErrorHandler(EventHandler<FailureEventArgs> e)
        {
            Error -= e;
        }

        public void AddFileStartedHandler(EventHandler<MessageEventArgs> e)
        {
            FileStarted += e;
        }

        public void RemoveFileStartedHandler(EventHandler<MessageEventArgs> e)
        {
            FileStarted -= e;
        }

        public void AddFileProgressHandler(EventHandler<TransferEventArgs> e)
        {
            FileProgress += e;
        }

        public void RemoveFileProgressHandler(EventHandler<TransferEventArgs> e)
        {
            FileProgress -= e;
        }

        public void AddFileCompletedHandler(EventHandler<NoticeEventArgs> e)
        {
            FileCompleted += e;
        }

        public void RemoveFileCompletedHandler(EventHandler<NoticeEventArgs> e)
        {
            FileCompleted -= e;
        }

        public void AddTotalProgressHandler(EventHandler<RangeEventArgs> e)
        {
            TotalProgress += e;
        }

        public void RemoveTotalProgressHandler(EventHandler<RangeEventArgs> e)
        {
            TotalProgress -= e;
        }

        public void AddCompletedHandler(EventHandler<CompletedEventArgs> e)
        {
            Completed += e;
        }

        public void RemoveCompletedHandler(EventHandler<CompletedEventArgs> e)
        {
            Completed -= e;
        }

        public void AddStoppedHandler(EventHandler<StoppedEventArgs> e)
        {
            Stopped += e;
        }

        public void RemoveStoppedHandler(EventHandler<StoppedEventArgs> e)
        {
            Stopped -= e;
        }

        /// <summary>
        /// 下载开始。
        /// </summary>
        protected virtual void OnStarted()
        {
            if (Started != null) Started(this, new StartedEventArgs());
        }

        /// <summary>
        /// 获取文件大小事件。
        /// </summary>
        protected virtual void OnPrepared(ProgressEventArgs e)
        {
            if (Prepared != null) Prepared(this, e);
        }

        /// <summary>
        /// 下载异常事件。
        /// </summary>
        protected virtual void OnError(FailureEventArgs e)
        {
            if (Error != null) Error(this, e);
        }

        /// <summary>
        /// 下载文件之前事件。
        /// </summary>
        protected virtual void OnFileStarted(MessageEventArgs e)
        {
            if (FileStarted != null) FileStarted(this, e);
        }

        /// <summary>
        /// 下载中事件。
        /// </summary>
        protected virtual void OnFileProgress(TransferEventArgs e)
        {
            if (FileProgress != null) FileProgress(this, e);
        }

        /// <summary>
        /// 总文件下载中事件。
        /// </summary>
        protected virtual void OnTotalProgress(RangeEventArgs e)
        {
            if (TotalProgress != null) TotalProgress(this, e);
        }

        /// <summary>
        /// 单个文件下载完成事件。
        /// </summary>
        protected virtual void OnFileCompleted(NoticeEventArgs e)
        {
            if (FileCompleted != null) FileCompleted(this, e);
        }

        protected virtual void OnCompleted(CompletedEventArgs e)
        {
            if (Completed != null) Completed(this, e);
        }

        /// <summary>
        /// 用户取消下载事件。
        /// </summary>
        protected virtual void OnStopped(StoppedEventArgs e)
        {
            if (Stopped != null) Stopped(this, e);
        }

        #endregion

        #endregion

        #region Function

        /// <summary>
        /// 添加要下载的文件。
        /// </summary>
        public void QueueFile(string url, string path)
        {
            // Empty or null input is ignored. The task is built with null as its second argument.
            if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(path)) return;
            files.Add(new DownloadTask(url, null, path));
        }

        /// <summary>
        /// 添加要下载的文件。
        /// </summary>
        public void QueueFileAs(string id, string url, string path)
        {
            // Only id and path are checked here, so url may be null or empty.
            if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(path)) return;
            files.Add(new DownloadTask(id, url, path));
        }

        /// <summary>
        /// 添加要下载的文件
        /// </summary>
        public void QueueItem(DownloadTask u)
        {
            // A null task, or one the list already holds under DownloadTask's own equality, is
            // ignored.
            if (u == null || files.Contains(u)) return;

            files.Add(u);
        }

        /// <summary>
        /// 清除所有的下载文件。
        /// </summary>
        public void ClearQueue()
        {
            files.Clear();
        }

        public void Start()
        {
            // A second Start while a run is active raises Error instead of starting another
            // thread.
            if (IsRunning)
            {
                OnError(new FailureEventArgs(null, MessageText.oT4AvyLmmd(436)));
                return;
            }

            if (string.IsNullOrEmpty(DownloadPath))
            {
                OnError(new FailureEventArgs(null, MessageText.oT4AvyLmmd(508)));
                return;
            }

            downloadThread = new Thread(this.Run);
            // A background thread does not keep the process alive, so closing the app ends a
            // download in progress.
            downloadThread.IsBackground = true;
            downloadThread.Start();
        }

        /// <summary>
        /// 取消下载。
        /// </summary>
        public void Stop()
        {
            // This only sets a flag. The worker checks it between files and between chunks, and
            // the call does not wait for the thread to end.
            cancel = true;
        }

        private void Run()
        {
            this.OnStarted();

            // The flag is cleared on the worker thread after Started is raised, so a Stop that
            // arrives before this line has no effect on the run.
            cancel = false;

            if (!Directory.Exists(DownloadPath))
            {
                Directory.CreateDirectory(DownloadPath);
            }
            // The handler is added to the process-wide ServicePointManager, so it applies to every
            // HTTPS request in the process.
            ServicePointManager.ServerCertificateValidationCallback += this.ValidateServerCertificate;
            List<DownloadTask> list = new List<DownloadTask>();

            this.downloadedSize = 0;
            this.totalSize = 0;

            //首先从服务器中获取所有下载文件的大小
            foreach (var u in this.files)
            {
                if (cancel)
                {
                    this.OnStopped(new StoppedEventArgs());
                    break;
                }

                // The size request uses GetFileName, while the local path below uses GetUrl. If it
                // fails, Error has already been raised and the run ends without Prepared or
                // Completed.
                var response = this.GetResponse(u.GetFileName());
                if (response == null) return;

                var length = response.ContentLength;
                response.Close();

                this.totalSize += length;

                // The local file is DownloadPath combined with the save path and GetUrl.
                // DownloadFile builds the same path, and the two must stay equal for resuming to
                // work.
                FileInfo info = new FileInfo(Path.Combine(DownloadPath, u.GetSavePath(), u.GetUrl()));
                if (info.Exists && GetOverwriteExisting())
                {
                    info.Delete();
                    // Refresh is needed so that Exists and Length reflect the deletion, and the
                    // file then counts as a fresh download.
                    info.Refresh();
                }

                if (info.Exists)
                {
                    this.downloadedSize += info.Length;
                    // The existing length becomes the byte offset for the Range request, and it
                    // decides whether the file is appended to or recreated.
                    u.StartPoint = info.Length;
                }

                // Files whose local size already reaches the server size are skipped. Their bytes
                // still count in both totals, so total progress starts above zero.
                if (!info.Exists || info.Length < length)
                {
                    list.Add(u);
                }

                //创建文件夹目录
                if (!Directory.Exists(info.DirectoryName))
                {
                    Directory.CreateDirectory(info.DirectoryName);
                }
            }

            // This reports only the number of files still to download, while totalSize covers
            // every queued file.
            this.OnPrepared(new ProgressEventArgs(list.Count, totalSize));


            var success = true;
            foreach (var u in list)
            {
                // The first file that fails or is cancelled stops the whole queue, and Completed
                // is then not raised.
                if (!this.DownloadFile(u))
                {
                    success = false;
                    break;
                }
            }


            // Stopped and Completed are decided separately. A Stop that comes after the last file
            // has finished leaves success true.
            if (cancel)
            {
                this.OnStopped(new StoppedEventArgs());
            }

            if (success)
            {
                this.OnCompleted(new CompletedEventArgs());
            }
        }

        #region Private


        private bool DownloadFile(DownloadTask u)
        {
            var success = false;

            if (cancel)
            {
                return success;
            }

            // Raised before the HTTP request, so listeners see FileStarted even for a file whose
            // request then fails.
            this.OnFileStarted(new MessageEventArgs(u.GetUrl(), u.GetSavePath()));

            string dirPath = Path.Combine(DownloadPath, u.GetSavePath());
            string filePath = Path.Combine(DownloadPath, u.GetSavePath(), u.GetUrl());

            var response = this.GetResponse(u.GetFileName(), u.StartPoint);
            if (response == null)
            {
                return success;
            }


            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }

            FileStream fs = null;

            try
            {
                // With a Range request, ContentLength is the number of remaining bytes, not the
                // full file size.
                var length = response.ContentLength;
                var startPoint = u.StartPoint;
                // A server that ignores the range sends the whole file, so the local copy is
                // rewritten from the beginning.
                if (startPoint != 0 && response.StatusCode != HttpStatusCode.PartialContent)
                {
                    downloadedSize -= startPoint;
                    startPoint = 0;
                }

                if (startPoint == 0)
                {
                    // A file that starts at zero is created or truncated, and a resumed file is
                    // appended to. FileShare.ReadWrite lets other readers open it meanwhile.
                    fs = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                }
                else
                {
                    fs = new FileStream(filePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                }

                // This is the full file size used for per-file progress. For example, with 1000
                // bytes already on disk and 4000 remaining, it is 5000. fs.Length in append mode
                // includes the existing 1000 bytes, so progress runs from 1000 up to 5000.
                long i2 = length + startPoint;

                int readSize;
                byte[] buffer = new byte[BufferSize];
                Stream stream = response.GetResponseStream();

                // Read runs before cancel is checked, so after Stop one more chunk may be read and
                // then dropped without being written.
                while ((readSize = stream.Read(buffer, 0, buffer.Length)) > 0 && !cancel)//只要捕捉到文件的尾部退出循环
                {
                    if (cancel)
                    {
                        break;
                    }

                    fs.Write(buffer, 0, readSize);

                    downloadedSize += readSize;

                    //当前文件更新完成事件
                    this.OnFileProgress(new TransferEventArgs(u.GetUrl(), u.GetSavePath(), fs.Length, i2));

                    //总文件更新完成事件
                    this.OnTotalProgress(new RangeEventArgs(this.downloadedSize, this.totalSize));
                }

                // On cancel the method returns false, so Run stops the queue. The partial file is
                // kept, and a later run resumes from its length. The finally block closes the
                // stream and response again.
                if (cancel)
                {
                    fs.Close();
                    fs.Dispose();
                    if (response != null)
                    {
                        response.Close();
                    }

                    return success;
                }
            }
            catch (Exception ex)
            {
                // Errors during writing are reported and the file counts as failed. Whatever was
                // already written stays on disk for resuming.
                this.OnError(new FailureEventArgs(ex, ex.Message));
                return success;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }

                if (response != null)
                {
                    response.Close();
                }
            }

            //当前文件下载完成事件
            this.OnFileCompleted(new NoticeEventArgs(u.GetUrl(), u.GetSavePath()));
            success = true;

            return success;
        }

        private HttpWebResponse GetResponse(string url)
        {
            return this.GetResponse(url, 0);
        }

        private HttpWebResponse GetResponse(string url, long startPoint)
        {
            HttpWebResponse response = null;

            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                // A non-empty password switches to explicit credentials. Otherwise the process's
                // default credentials are sent.
                if (!string.IsNullOrEmpty(this.Password))
                {
                    request.Credentials = new NetworkCredential(this.UserName, this.Password);//安全验证
                }
                else
                {
                    request.Credentials = CredentialCache.DefaultCredentials;
                }

                //设置代理
                if (!string.IsNullOrEmpty(this.ProxyAddress))
                {
                    request.Proxy = new WebProxy(this.ProxyAddress);
                }

                //设置起始点
                request.AddRange(startPoint);

                response = (HttpWebResponse)request.GetResponse();
            }
            catch (Exception ex)
            {
                // Every request failure is reported through Error here, and callers treat the null
                // result as the signal to stop.
                this.OnError(new FailureEventArgs(ex, ex.Message));
            }

            return response;
        }

        private bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Only certificates with no policy errors are accepted.
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        #endregion


        public void Dispose()
        {
            // Dispose only signals cancellation. The worker may still be running when this
            // returns.
            this.Stop();
        }


        #endregion

        #region 属性访问器


        public bool GetOverwriteExisting()
        {
            return this.overwriteExisting;
        }

        public void SetOverwriteExisting(bool e)
        {
            this.overwriteExisting = e;
        }

        #endregion
    }
}
