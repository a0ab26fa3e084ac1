/*
 * Downloads a queue of files over HTTP on a background thread, resumes partial local files, and
 * reports progress through events. Callers queue entries with AddFile, set DownloadPath and
 * optionally a proxy and credentials, then call Start, which runs DownLoad on a new thread.
 * DownLoad first asks the server for each file's length and uses the local copy to decide whether
 * to skip, resume or restart the file. It then hands each queued entry to Download, which streams
 * the body to disk. The shared counters mReadBytes and mTotalBytes and the mCancel flag link the
 * two passes; Cancel only sets the flag, which both loops poll.
 */
using DcAmva81p5PCUynlRbE;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace Melverix.Linkup.Client.Controls
{
    public class Downloader : IDisposable
    {
        #region 私有变量
        /// <summary>
        /// Queue filled by AddFile and read by DownLoad; each run rewrites the StartPoint of every
        /// entry it checks.
        /// </summary>
        List<DownLoadFileInfo> mFileInfos = new List<DownLoadFileInfo>();
        long mTotalBytes; //数据总长度
        /// <summary>
        /// Also counts bytes already on disk for resumed files, so it can start above zero.
        /// </summary>
        long mReadBytes; //已经收到的数据长度
        /// <summary>
        /// Cancel sets this on the caller's thread; the worker polls it between files and after
        /// each block read.
        /// </summary>
        bool mCancel; //下载是否取消
        Thread mDownLoadThread; //下载线程

        bool mOverride; //是否覆盖存在的文件
        string mProxyURL; //代理服务器地址
        string mLoginUsername; //FTP登录用户名
        string mLoginPassword; //FTP登录密码
        string mDownloadPath; //下载路径
        #endregion

        #region 公共属性
        /// <summary>
        /// 是否覆盖已存在文件，默认只覆盖小于实际长度的文件
        /// </summary>
        public bool Override { get { return mOverride; } set { mOverride = value; } }

        /// <summary>
        /// 获取下载是否正在执行
        /// </summary>
        [Browsable(false)]
        public bool IsRunning
        {
            // False before the first Start and again once the worker thread returns, which is what
            // lets Start begin a new pass.
            get { return mDownLoadThread != null && mDownLoadThread.IsAlive; }
        }

        /// <summary>
        /// 代理服务器地址
        /// </summary>
        [DefaultValue("")]
        public string ProxyURL { get { return mProxyURL; } set { mProxyURL = value; } }

        /// <summary>
        /// FTP登录用户名
        /// </summary>
        [DefaultValue("")]
        public string LoginUsername { get { return mLoginUsername; } set { mLoginUsername = value; } }

        /// <summary>
        /// FTP登录密码
        /// </summary>
        [DefaultValue("")]
        public string LoginPassword { get { return mLoginPassword; } set { mLoginPassword = value; } }

        /// <summary>
        /// 下载路径
        /// </summary>
        public string DownloadPath { get { return mDownloadPath; } set { mDownloadPath = value; } }
        #endregion

        #region 公共事件
        /// <summary>
        /// 开始初始化之前触发。
        /// </summary>
        public event EventHandler<DownloadInitializeEventArgs> Initialize;

        /// <summary>
        /// 开始下载之前触发
        /// </summary>
        public event EventHandler<DownloadStartedEventArgs> Started;

        /// <summary>
        /// 当下载过程中发生错误时触发
        /// </summary>
        public event EventHandler<DownloadErrorEventArgs> Error;

        /// <summary>
        /// 开始下载一个文件时触发
        /// </summary>
        public event EventHandler<DownloadFileStartEventArgs> FileStart;

        /// <summary>
        /// 当下载文件进度发生改变时触发
        /// </summary>
        public event EventHandler<DownloadFileProgressEventArgs> FileProgressChanged;

        /// <summary>
        /// 下载完成一个文件
        /// </summary>
        public event EventHandler<DownloadFileCompleteEventArgs> FileCompleted;

        /// <summary>
        /// 当总的下载进度发生改变时触发
        /// </summary>
        public event EventHandler<DownloadProgressEventArgs> ProgressChanged;

        /// <summary>
        /// 下载任务完成
        /// </summary>
        public event EventHandler<DownloadCompleteEventArgs> Completed;

        /// <summary>
        /// 当下载任务被取消后触发
        /// </summary>
        public event EventHandler<DownloadCanceledEventArgs> Canceled;
        #endregion

        #region Protected方法
        /// <summary>
        /// 激发Initialize事件
        /// </summary>
        protected virtual void OnInitialize()
        {
            // Each On* method raises its event on the thread that calls it; during a download that
            // is the worker thread, so handlers run there and not on the thread that called Start.
            if (Initialize != null)
            {
                Initialize(this, new DownloadInitializeEventArgs());
            }
        }

        /// <summary>
        /// 激发Started事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnStarted(DownloadStartedEventArgs e)
        {
            if (Started != null)
            {
                Started(this, e);
            }
        }

        /// <summary>
        /// 激发Error事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnError(DownloadErrorEventArgs e)
        {
            if (Error != null)
            {
                Error(this, e);
            }
        }

        /// <summary>
        /// 激发FileStart事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnFileStart(DownloadFileStartEventArgs e)
        {
            if (FileStart != null)
            {
                FileStart(this, e);
            }
        }

        /// <summary>
        /// 激发FileProgressChanged事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnFileProgressChanged(DownloadFileProgressEventArgs e)
        {
            if (FileProgressChanged != null)
            {
                FileProgressChanged(this, e);
            }
        }

        /// <summary>
        /// 激发ProgressChanged事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnProgressChanged(DownloadProgressEventArgs e)
        {
            if (ProgressChanged != null)
            {
                ProgressChanged(this, e);
            }
        }

        /// <summary>
        /// 激发FileCompleted事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnFileCompleted(DownloadFileCompleteEventArgs e)
        {
            if (FileCompleted != null)
            {
                FileCompleted(this, e);
            }
        }

        /// <summary>
        /// 激发Completed事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnCompleted(DownloadCompleteEventArgs e)
        {
            if (Completed != null)
            {
                Completed(this, e);
            }
        }

        /// <summary>
        /// 激发Canceled事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnCanceled(DownloadCanceledEventArgs e)
        {
            if (Canceled != null)
            {
                Canceled(this, e);
            }
        }
        #endregion

        #region 公共接口
        /// <summary>
        /// 增加要下载的文件。
        /// </summary>
        /// <param name="name">文件名称。</param>
        /// <param name="url">下载地址。</param>
        public void AddFile(string name, string url)
        {
            // Entries missing a name or URL are dropped without notice; there is no duplicate
            // check here, so the same URL can be queued twice.
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(url)) { return; }
            // A null relative directory is stored as is, and the RelativeDirectory getter reads it
            // back as an empty string.
            mFileInfos.Add(new DownLoadFileInfo(name, null, url));
        }

        /// <summary>
        /// 增加要下载的文件。
        /// </summary>
        /// <param name="name">文件名称。</param>
        /// <param name="relativeDirectory">相对于下载本地路径的文件的相对子文件夹路径，路径以“\\”结尾（例如：“Test\\Test\\”）。</param>
        /// <param name="url">下载地址。</param>
        public void AddFile(string name, string relativeDirectory, string url)
        {
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(url)) { return; }
            mFileInfos.Add(new DownLoadFileInfo(name, relativeDirectory, url));
        }

        /// <summary>
        /// 设置要下载的文件
        /// </summary>
        /// <param name="fileInfo"></param>
        public void AddFile(DownLoadFileInfo fileInfo)
        {
            if (fileInfo == null) { return; }
            // Contains relies on Equals, which DownLoadFileInfo does not override, so only the
            // same instance is rejected; a second object with the same URL is still added.
            if (mFileInfos.Contains(fileInfo)) { return; }
            mFileInfos.Add(fileInfo);
        }

        /// <summary>
        /// Empties the queue without checking IsRunning.
        /// </summary>
        public void Clear()
        {
            mFileInfos.Clear();
        }

        /// <summary>
        /// 开始下载
        /// </summary>
        public void Start()
        {
            // A second Start while the worker is alive is refused with an Error event instead of
            // starting another thread.
            if (IsRunning)
            {
                OnError(new DownloadErrorEventArgs(null, zc3CNS8qSDNMDeDDtRU.eH4xn69Psj(13336)));
                return;
            }
            if (string.IsNullOrEmpty(DownloadPath))
            {
                OnError(new DownloadErrorEventArgs(null, zc3CNS8qSDNMDeDDtRU.eH4xn69Psj(13408)));
                return;
            }

            // The worker is a background thread, so it does not keep the process alive; every
            // download event is raised from it.
            mDownLoadThread = new Thread(DownLoad);
            mDownLoadThread.IsBackground = true;
            mDownLoadThread.Start();
        }

        /// <summary>
        /// 取消下载
        /// </summary>
        public void Cancel()
        {
            // Only sets the flag; the worker sees it at its next check, so a block already being
            // read is still received.
            mCancel = true;
        }

        /// <summary>
        /// 执行下载
        /// </summary>
        private void DownLoad()
        {
            //激发下载初始化
            OnInitialize();

            // The flag is cleared at the start of each run, so a Cancel made before the worker
            // reaches this point is overwritten and does not stop this run.
            mCancel = false;

            //确保下载目录存在
            if (!Directory.Exists(DownloadPath))
            {
                Directory.CreateDirectory(DownloadPath);
            }

            //添加验证回调方法
            if (ServicePointManager.ServerCertificateValidationCallback == null)
            {
                // The protocol list and the certificate callback are process-wide
                // ServicePointManager settings; both are set only when no callback is installed
                // yet, so a callback set elsewhere leaves both untouched.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(HttpClient_CertificateValidate);
            }

            //将所有需要执行下载的文件记录在列表里
            List<DownLoadFileInfo> downLoadFiles = new List<DownLoadFileInfo>();

            // Both counters are reset for each run; the size pass and the transfer pass both add
            // to them.
            mReadBytes = 0;
            mTotalBytes = 0;

            foreach (DownLoadFileInfo fileInfo in mFileInfos)
            {
                // A cancel during the size pass stops gathering sizes; the entries gathered so far
                // are still passed on below.
                if (mCancel)
                {
                    OnCanceled(new DownloadCanceledEventArgs());
                    break;
                }

                //获取数据总大小
                HttpWebResponse res = RequestFile(fileInfo.Url);
                // RequestFile has already reported the failed size request as an Error. The whole
                // run ends here, and no Started, Completed or Canceled event follows.
                if (res == null) { return; }
                long size = res.ContentLength;
                res.Close();

                mTotalBytes += size; //首先将服务器返回的总长度赋值给mTotalBytes

                // The local target is DownloadPath, then the entry's relative folder, then its
                // name; RelativeDirectory never returns null, which Path.Combine would reject.
                FileInfo file = new FileInfo(Path.Combine(DownloadPath, fileInfo.RelativeDirectory, fileInfo.FileName));
                // Reset so that a value left from an earlier run is not reused.
                fileInfo.StartPoint = 0;
                if (file.Exists && Override) //检查本地文件是否已存在（存在覆盖的情况下）
                {
                    file.Delete();
                    // Refresh updates the cached FileInfo state, so the Exists checks below see
                    // the file as gone.
                    file.Refresh();
                }

                if (file.Exists) //检查本地文件是否已存在（存在续传点的情况下）
                {
                    // Bytes already on disk count as read, so overall progress starts from them;
                    // this also happens for complete files that will be skipped.
                    mReadBytes += file.Length;
                    fileInfo.StartPoint = file.Length;
                }

                // Example: with a server size of 1000 and 400 bytes on disk, the entry is queued
                // with StartPoint 400. With 1000 or more bytes on disk it is not queued, and its
                // bytes are counted as read.
                if (!file.Exists || file.Length < size) //检查本地文件是否已存在（如果本地文件尚不存在，或者小于实际长度时）
                {
                    downLoadFiles.Add(fileInfo);
                }

                if (!Directory.Exists(file.DirectoryName)) //创建本地文件目录
                {
                    Directory.CreateDirectory(file.DirectoryName);
                }
            }

            //激发开始下载
            OnStarted(new DownloadStartedEventArgs(downLoadFiles.Count, mTotalBytes));

            //循环下载文件
            bool success = true;
            // Files are fetched one at a time in queue order; the first failure or cancel stops
            // the rest.
            foreach (DownLoadFileInfo fileInfo in downLoadFiles)
            {
                if (!Download(fileInfo))
                {
                    success = false;
                    break;
                }
            }

            if (mCancel)
            {
                OnCanceled(new DownloadCanceledEventArgs());
            }

            // Completed fires only when every queued file returned true; an empty queue also
            // counts as success.
            if (success)
            {
                //激发任务下载完成事件
                OnCompleted(new DownloadCompleteEventArgs());
            }
        }

        private bool Download(DownLoadFileInfo downloadinfo)
        {
            bool success = false;
            // Returns false without raising any event when cancel was requested before this file
            // began.
            if (mCancel) { return success; }

            //激发事件
            OnFileStart(new DownloadFileStartEventArgs(downloadinfo.FileName, downloadinfo.RelativeDirectory));

            string directory = Path.Combine(DownloadPath, downloadinfo.RelativeDirectory);
            string localname = Path.Combine(DownloadPath, downloadinfo.RelativeDirectory, downloadinfo.FileName);
            // StartPoint is passed as a long, so a resume offset above int.MaxValue (about 2 GB)
            // is sent as is.
            HttpWebResponse response = RequestFile(downloadinfo.Url, downloadinfo.StartPoint);
            // RequestFile has already reported the failed request through Error.
            if (response == null) { return success; }

            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            FileStream stream = null;
            try
            {
                // For a 206 reply this is the length of the remaining part, not of the whole file.
                long totalBytes = response.ContentLength;
                long startPoint = downloadinfo.StartPoint;
                // Any reply other than 206 means the server sent the whole file. The resumed bytes
                // credited in the size pass are taken back out of mReadBytes, and the file is
                // rewritten from the start. Example: with 300 bytes on disk and a 200 reply of
                // 1000 bytes, mReadBytes drops by 300 and the file is recreated.
                if (startPoint > 0 && response.StatusCode != HttpStatusCode.PartialContent)
                {
                    mReadBytes -= startPoint;
                    startPoint = 0;
                }
                if (startPoint == 0)
                {
                    // Create truncates any existing file.
                    stream = new FileStream(localname, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                }
                else
                {
                    // Append writes after the bytes already on disk, which matches the range
                    // requested from the server.
                    stream = new FileStream(localname, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                }

                // Whole file length used for progress: with 300 bytes on disk and a 206 reply of
                // 700 bytes this is 1000; after a restart it is just ContentLength.
                long fileTotalBytes = totalBytes + startPoint;
                int bytesIn;
                byte[] b = new byte[downloadbyteslength];
                Stream reader = response.GetResponseStream();

                //写本地文件
                while ((bytesIn = reader.Read(b, 0, b.Length)) > 0 && !mCancel)
                {
                    if (mCancel) { break; }
                    stream.Write(b, 0, bytesIn);
                    // After each block both progress events fire. The per-file event reports
                    // stream.Length, which includes the resumed bytes, so it runs from StartPoint
                    // up to fileTotalBytes.
                    mReadBytes += bytesIn;

                    //激发下载文件的进度事件
                    OnFileProgressChanged(new DownloadFileProgressEventArgs(downloadinfo.FileName, downloadinfo.RelativeDirectory, stream.Length, fileTotalBytes));

                    //激发总的下载进度事件
                    OnProgressChanged(new DownloadProgressEventArgs(mReadBytes, mTotalBytes));
                }

                // On cancel the partial file stays on disk; unless Override is set, its length
                // becomes the StartPoint of a later run.
                if (mCancel)
                {
                    stream.Close();
                    stream.Dispose();
                    if (response != null)
                    {
                        response.Close();
                    }
                    return success;
                }
            }
            catch (Exception exp)
            {
                // Any failure to open, read or write is reported, and the file counts as failed,
                // which stops the remaining downloads.
                OnError(new DownloadErrorEventArgs(exp, exp.Message));
                return success;
            }
            finally
            {
                // Runs on every path, including the cancel and error returns, so the file handle
                // and the connection are released.
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
                if (response != null)
                {
                    response.Close();
                }
            }

            //激发下载一个文件完成事件
            OnFileCompleted(new DownloadFileCompleteEventArgs(downloadinfo.FileName, downloadinfo.RelativeDirectory));
            // Reached only when the loop ended because a read returned zero bytes.
            success = true;
            return success;
        }

        private HttpWebResponse RequestFile(string url)
        {
            // A range from byte 0 still asks for the full body; the size pass uses the returned
            // length as the file's total.
            return RequestFile(url, 0);
        }

        private HttpWebResponse RequestFile(string url, long startPoint)
        {
            HttpWebResponse response = null;

            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                // A non-empty password selects explicit credentials with LoginUsername; otherwise
                // the current user's default credentials are sent.
                if (!string.IsNullOrEmpty(LoginPassword))
                {
                    req.Credentials = new NetworkCredential(LoginUsername, LoginPassword);
                }
                else
                {
                    req.Credentials = CredentialCache.DefaultCredentials;
                }
                if (!string.IsNullOrEmpty(ProxyURL))
                {
                    req.Proxy = new WebProxy(ProxyURL);
                }
                // This asks the server to send data from this byte onward. A server that ignores
                // Range sends the whole file, and the local file is then rewritten from the start.
                req.AddRange(startPoint);
                // GetResponse throws for error status codes and for network failures; these end up
                // in the catch below.
                response = (HttpWebResponse)req.GetResponse();
            }
            catch (Exception ex)
            {
                // Errors are reported here and turned into a null return, which callers check
                // instead of catching.
                OnError(new DownloadErrorEventArgs(ex, ex.Message));
            }

            return response;
        }

        /// <summary>
        /// Installed by DownLoad; accepts a server certificate only when the chain and name checks
        /// reported no policy errors.
        /// </summary>
        bool HttpClient_CertificateValidate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            //只信任验证通过的证书
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Block size for each read. One pair of progress events fires per block, so a 1 MB file
        /// gives at least 512 pairs.
        /// </summary>
        private static readonly int downloadbyteslength = 2048;
        #endregion

        #region IDispose Members
        /// <summary>
        /// 释放资源，尝试取消正在进行下载的进程
        /// </summary>
        public void Dispose()
        {
            // Only requests cancellation; it returns without waiting for the worker thread to end.
            Cancel();
        }
        #endregion
    }
    /// <summary>
    /// One queued download; DownLoad sets StartPoint from the local file before each run, and
    /// Download reads it.
    /// </summary>
    public class DownLoadFileInfo
    {
        private string fileName; //文件名称
        private string relativeDirectory; //相对于下载本地路径的文件的相对子文件夹路径
        private string url; //下载地址
        private long startPoint; //断点续传开始点

        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            private set { fileName = value; }
        }

        /// <summary>
        /// 相对于下载本地路径的文件的相对子文件夹路径
        /// </summary>
        public string RelativeDirectory
        {
            get
            {
                // A null value from the two-argument AddFile is turned into an empty string on
                // first read, so path building never sees null.
                if (relativeDirectory == null)
                {
                    relativeDirectory = string.Empty;
                }
                return relativeDirectory;
            }
            private set { relativeDirectory = value; }
        }

        /// <summary>
        /// 下载地址
        /// </summary>
        public string Url
        {
            get { return url; }
            private set { url = value; }
        }

        /// <summary>
        /// 断点续传开始点
        /// </summary>
        public long StartPoint
        {
            get { return startPoint; }
            set { startPoint = value; }
        }

        public DownLoadFileInfo(string fileName, string relativeDirectory, string url)
        {
            this.fileName = fileName;
            this.url = url;
            // Goes through the property setter, which stores null unchanged; the getter does the
            // conversion.
            RelativeDirectory = relativeDirectory;
        }
    }
    public class DownloadInitializeEventArgs : EventArgs
    {
        public DownloadInitializeEventArgs() { }
    }
    /// <summary>
    /// Carries the number of files that actually need fetching and the summed server lengths of
    /// every entry checked, skipped ones included.
    /// </summary>
    public class DownloadStartedEventArgs : EventArgs
    {
        private int filesCount; //下载队列中文件数量
        private long totalBytes; //下载目录文件总字节数
        /// <summary>
        /// 下载队列中文件数量
        /// </summary>
        public int FilesCount
        {
            get { return filesCount; }
            set { filesCount = value; }
        }

        /// <summary>
        /// 下载目录文件总字节数
        /// </summary>
        public long TotalBytes
        {
            get { return totalBytes; }
            private set { totalBytes = value; }
        }

        public DownloadStartedEventArgs(int filesCount, long totalBytes)
        {
            this.filesCount = filesCount;
            this.totalBytes = totalBytes;
        }
    }
    /// <summary>
    /// Exception is null for the checks in Start and set for failures caught during requests or
    /// transfers.
    /// </summary>
    public class DownloadErrorEventArgs : EventArgs
    {
        private Exception exception; //异常对象
        private string message; //出错的信息

        /// <summary>
        /// 异常对象
        /// </summary>
        public Exception Exception
        {
            get { return exception; }
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string Message
        {
            get { return message; }
        }

        public DownloadErrorEventArgs(Exception ex, string message)
        {
            exception = ex;
            this.message = message;
        }
    }
    /// <summary>
    /// Extract holds the entry's relative folder, which is empty when none was given.
    /// </summary>
    public class DownloadFileStartEventArgs : EventArgs
    {
        private string file; //提取文件
        private string extract; //提取到哪个相对子目录

        /// <summary>
        /// 提取文件
        /// </summary>
        public string File
        {
            get { return file; }
            private set { file = value; }
        }

        /// <summary>
        /// 提取到哪个相对子目录
        /// </summary>
        public string Extract
        {
            get { return extract; }
            private set { extract = value; }
        }
        public DownloadFileStartEventArgs(string file, string extract)
        {
            this.File = file;
            this.Extract = extract;
        }
    }
    /// <summary>
    /// ReadBytes is the local file length so far, resumed bytes included; TotalBytes is the whole
    /// file length.
    /// </summary>
    public class DownloadFileProgressEventArgs : EventArgs
    {
        private long readBytes; //已完成的字节数
        private long totalBytes; //文件总字节数
        private string file; //提取文件
        private string extract; //提取到哪个相对子目录

        /// <summary>
        /// 已完成的字节数
        /// </summary>
        public long ReadBytes { get { return readBytes; } }

        /// <summary>
        /// 文件总字节数
        /// </summary>
        public long TotalBytes { get { return totalBytes; } }

        /// <summary>
        /// 提取文件
        /// </summary>
        public string File
        {
            get { return file; }
            private set { file = value; }
        }

        /// <summary>
        /// 提取到哪个相对子目录
        /// </summary>
        public string Extract
        {
            get { return extract; }
            private set { extract = value; }
        }

        public DownloadFileProgressEventArgs(string file, string extract, long bytesRead, long totalBytes)
        {
            this.File = file;
            this.Extract = extract;
            this.totalBytes = totalBytes;
            this.readBytes = bytesRead;
        }
    }
    public class DownloadFileCompleteEventArgs : EventArgs
    {
        private string file; //提取文件
        private string extract; //提取到哪个相对子目录

        /// <summary>
        /// 提取文件
        /// </summary>
        public string File
        {
            get { return file; }
            private set { file = value; }
        }

        /// <summary>
        /// 提取到哪个相对子目录
        /// </summary>
        public string Extract
        {
            get { return extract; }
            private set { extract = value; }
        }
        public DownloadFileCompleteEventArgs(string file, string extract)
        {
            this.File = file;
            this.Extract = extract;
        }
    }
    /// <summary>
    /// ReadBytes can include bytes that were on disk before the run, so it may start above zero.
    /// </summary>
    public class DownloadProgressEventArgs : EventArgs
    {
        private long readBytes; //已完成的字节数
        private long totalBytes; //总字节数

        /// <summary>
        /// 已完成的字节数
        /// </summary>
        public long ReadBytes { get { return readBytes; } }

        /// <summary>
        /// 总字节数
        /// </summary>
        public long TotalBytes { get { return totalBytes; } }

        public DownloadProgressEventArgs(long bytesRead, long totalBytes)
        {
            this.readBytes = bytesRead;
            this.totalBytes = totalBytes;
        }
    }
    public class DownloadCanceledEventArgs : EventArgs
    {
        public DownloadCanceledEventArgs() { }
    }
    public class DownloadCompleteEventArgs : EventArgs
    {
        public DownloadCompleteEventArgs() { }
    }
}
