/*
 * Downloads a queue of files over HTTP on a separate foreground thread, resuming partial local
 * copies with range requests and reporting progress through events. Callers queue entries with the
 * Add methods, set DownloadPath and optionally a proxy and credentials, and then call Start.
 * DownloadAll first sends a request for each URL to learn its length, which builds the work list
 * and the byte totals. DownloadFile then streams each remaining file to disk. Handlers are
 * attached through Add/Remove pairs that swap the delegate fields atomically, and the download
 * events are raised on the worker thread. Stop only sets a flag that the worker checks between
 * files and between buffer reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Melverix.Linkup.Client.Controls;
using MarkerEvents;
using ProgressEvents;
using ErrorEvents;
using ValuePairEvents;
using TransferEvents;
using KeyValueEvents;
using RangeEvents;
using CompletedEvents;
using StoppedEvents;
using ErrorEventArgs = ErrorEvents.ErrorEventArgs;

namespace Downloads
{
    /// <summary>
    /// Holds the download queue, the connection settings and the running byte counters that one
    /// worker thread shares with the caller's thread.
    /// </summary>
    internal class FileDownloader: IDisposable
    {
        public FileDownloader()
        {
        }

        /// <summary>
        /// True only while a worker thread exists and has not yet ended; Start checks it to refuse
        /// a second concurrent run.
        /// </summary>
        [Browsable(false)]
        public bool IsRunning
        {
            get
            {
                return this.workerThread != null && this.workerThread.IsAlive;
            }
        }

        /// <summary>
        /// When non-empty, every request goes through a WebProxy built from this address; when
        /// empty, the request keeps its default proxy.
        /// </summary>
        [DefaultValue("")]
        public string ProxyServer
        {
            get
            {
                return this.proxyServer;
            }
            set
            {
                this.proxyServer = value;
            }
        }

        /// <summary>
        /// Read only when Password is non-empty; otherwise the request falls back to the default
        /// credentials.
        /// </summary>
        [DefaultValue("")]
        public string UserName
        {
            get
            {
                return this.userName;
            }
            set
            {
                this.userName = value;
            }
        }

        /// <summary>
        /// Whether this is empty decides between an explicit NetworkCredential and
        /// CredentialCache.DefaultCredentials for each request.
        /// </summary>
        [DefaultValue("")]
        public string Password
        {
            get
            {
                return this.password;
            }
            set
            {
                this.password = value;
            }
        }

        /// <summary>
        /// When true, DownloadAll deletes any existing local copy before measuring it, so the file
        /// downloads from byte zero instead of resuming.
        /// </summary>
        public bool GetOverwrite()
        {
            return this.overwrite;
        }

        public void SetOverwrite(bool value)
        {
            this.overwrite = value;
        }

        /// <summary>
        /// Root folder for all downloads; Start refuses to run while it is empty, and DownloadAll
        /// creates it if it does not exist.
        /// </summary>
        public string DownloadPath
        {
            get
            {
                return this.downloadPath;
            }
            set
            {
                this.downloadPath = value;
            }
        }

        /// <summary>
        /// Lock-free subscribe: it reads the current delegate, builds the combined list, and
        /// publishes it only if the field still holds what was read. If another thread changed the
        /// field in between, it retries with the newer value, so no concurrent add or remove is
        /// lost.
        /// </summary>
        public void AddStarted(EventHandler<StartedEventArgs> handler)
        {
            EventHandler<StartedEventArgs> eventHandler = this.started;
            EventHandler<StartedEventArgs> original;
            do
            {
                original = eventHandler;
                EventHandler<StartedEventArgs> updated = (EventHandler<StartedEventArgs>)Delegate.Combine(original, handler);
                // CompareExchange returns the value it found in the field; when that equals
                // original, the swap took place and the loop ends.
                eventHandler = Interlocked.CompareExchange<EventHandler<StartedEventArgs>>(ref this.started, updated, original);
            }
            while (eventHandler != original);
        }

        /// <summary>
        /// Same retry loop with Delegate.Remove; removing a handler that was never added leaves the
        /// list unchanged.
        /// </summary>
        public void RemoveStarted(EventHandler<StartedEventArgs> handler)
        {
            EventHandler<StartedEventArgs> eventHandler = this.started;
            EventHandler<StartedEventArgs> original;
            do
            {
                original = eventHandler;
                EventHandler<StartedEventArgs> updated = (EventHandler<StartedEventArgs>)Delegate.Remove(original, handler);
                eventHandler = Interlocked.CompareExchange<EventHandler<StartedEventArgs>>(ref this.started, updated, original);
            }
            while (eventHandler != original);
        }

        /// <summary>
        /// Subscribes to the notice raised once the first pass has counted the files still to fetch
        /// and summed the reported sizes; it uses the same retry loop as AddStarted.
        /// </summary>
        public void AddFileListReady(EventHandler<ProgressEventArgs> handler)
        {
            EventHandler<ProgressEventArgs> eventHandler = this.fileListReady;
            EventHandler<ProgressEventArgs> original;
            do
            {
                original = eventHandler;
                EventHandler<ProgressEventArgs> updated = (EventHandler<ProgressEventArgs>)Delegate.Combine(original, handler);
                eventHandler = Interlocked.CompareExchange<EventHandler<ProgressEventArgs>>(ref this.fileListReady, updated, original);
            }
            while (eventHandler != original);
        }

        public void RemoveFileListReady(EventHandler<ProgressEventArgs> handler)
        {
            EventHandler<ProgressEventArgs> eventHandler = this.fileListReady;
            EventHandler<ProgressEventArgs> original;
            do
            {
                original = eventHandler;
                EventHandler<ProgressEventArgs> updated = (EventHandler<ProgressEventArgs>)Delegate.Remove(original, handler);
                eventHandler = Interlocked.CompareExchange<EventHandler<ProgressEventArgs>>(ref this.fileListReady, updated, original);
            }
            while (eventHandler != original);
        }

        /// <summary>
        /// Error fires for failed requests and for exceptions while a file is written on the worker
        /// thread, and also for refusals in Start on the caller's thread.
        /// </summary>
        public void AddError(EventHandler<ErrorEventArgs> handler)
        {
            EventHandler<ErrorEventArgs> eventHandler = this.error;
            EventHandler<ErrorEventArgs> original;
            do
            {
                original = eventHandler;
                EventHandler<ErrorEventArgs> updated = (EventHandler<ErrorEventArgs>)Delegate.Combine(original, handler);
                eventHandler = Interlocked.CompareExchange<EventHandler<ErrorEventArgs>>(ref this.error, updated, original);
            }
            while (eventHandler != original);
        }

        public void RemoveError(EventHandler<ErrorEventArgs> handler)
        {
            EventHandler<ErrorEventArgs> eventHandler = this.error;
            EventHandler<ErrorEventArgs> original;
            do
            {
                original = eventHandler;
                EventHandler<ErrorEventArgs> updated = (EventHandler<ErrorEventArgs>)Delegate.Remove(original, handler);
                eventHandler = Interlocked.CompareExchange<EventHandler<ErrorEventArgs>>(ref this.error, updated, original);
            }
            while (eventHandler != original);
        }

        /// <summary>
        /// FileStarted carries the file name and relative directory and is raised before that
        /// file's ranged request is sent.
        /// </summary>
        public void AddFileStarted(EventHandler<ValuePairEventArgs> handler)
        {
            EventHandler<ValuePairEventArgs> eventHandler = this.fileStarted;
            EventHandler<ValuePairEventArgs> original;
            do
            {
                original = eventHandler;
                EventHandler<ValuePairEventArgs> updated = (EventHandler<ValuePairEventArgs>)Delegate.Combine(original, handler);
                eventHandler = Interlocked.CompareExchange<EventHandler<ValuePairEventArgs>>(ref this.fileStarted, updated, original);
            }
            while (eventHandler != original);
        }

        public void RemoveFileStarted(EventHandler<ValuePairEventArgs> handler)
        {
            EventHandler<ValuePairEventArgs> eventHandler = this.fileStarted;
            EventHandler<ValuePairEventArgs> original;
            do
            {
                original = eventHandler;
                EventHandler<ValuePairEventArgs> updated = (EventHandler<ValuePairEventArgs>)Delegate.Remove(original, handler);
                eventHandler = Interlocked.CompareExchange<EventHandler<ValuePairEventArgs>>(ref this.fileStarted, updated, original);
            }
            while (eventHandler != original);
        }

        /// <summary>
        /// FileProgress is raised after every buffer written, with the current local file size and
        /// the expected final size.
        /// </summary>
        public void AddFileProgress(EventHandler<FileTransferEventArgs> handler)
        {
            EventHandler<FileTransferEventArgs> eventHandler = this.fileProgress;
            EventHandler<FileTransferEventArgs> original;
            do
            {
                original = eventHandler;
                EventHandler<FileTransferEventArgs> updated = (EventHandler<FileTransferEventArgs>)Delegate.Combine(original, handler);
                eventHandler = Interlocked.CompareExchange<EventHandler<FileTransferEventArgs>>(ref this.fileProgress, updated, original);
            }
            while (eventHandler != original);
        }

        public void RemoveFileProgress(EventHandler<FileTransferEventArgs> handler)
        {
            EventHandler<FileTransferEventArgs> eventHandler = this.fileProgress;
            EventHandler<FileTransferEventArgs> original;
            do
            {
                original = eventHandler;
                EventHandler<FileTransferEventArgs> updated = (EventHandler<FileTransferEventArgs>)Delegate.Remove(original, handler);
                eventHandler = Interlocked.CompareExchange<EventHandler<FileTransferEventArgs>>(ref this.fileProgress, updated, original);
            }
            while (eventHandler != original);
        }

        /// <summary>
        /// FileCompleted is raised only after a file's body has been read to the end and its stream
        /// closed.
        /// </summary>
        public void AddFileCompleted(EventHandler<KeyValueEventArgs> handler)
        {
            EventHandler<KeyValueEventArgs> eventHandler = this.fileCompleted;
            EventHandler<KeyValueEventArgs> original;
            do
            {
                original = eventHandler;
                EventHandler<KeyValueEventArgs> updated = (EventHandler<KeyValueEventArgs>)Delegate.Combine(original, handler);
                eventHandler = Interlocked.CompareExchange<EventHandler<KeyValueEventArgs>>(ref this.fileCompleted, updated, original);
            }
            while (eventHandler != original);
        }

        public void RemoveFileCompleted(EventHandler<KeyValueEventArgs> handler)
        {
            EventHandler<KeyValueEventArgs> eventHandler = this.fileCompleted;
            EventHandler<KeyValueEventArgs> original;
            do
            {
                original = eventHandler;
                EventHandler<KeyValueEventArgs> updated = (EventHandler<KeyValueEventArgs>)Delegate.Remove(original, handler);
                eventHandler = Interlocked.CompareExchange<EventHandler<KeyValueEventArgs>>(ref this.fileCompleted, updated, original);
            }
            while (eventHandler != original);
        }

        /// <summary>
        /// Progress reports bytes done against the run's total after every buffer; the count
        /// includes bytes that were already on disk.
        /// </summary>
        public void AddProgress(EventHandler<RangeEventArgs> handler)
        {
            EventHandler<RangeEventArgs> eventHandler = this.progress;
            EventHandler<RangeEventArgs> original;
            do
            {
                original = eventHandler;
                EventHandler<RangeEventArgs> updated = (EventHandler<RangeEventArgs>)Delegate.Combine(original, handler);
                eventHandler = Interlocked.CompareExchange<EventHandler<RangeEventArgs>>(ref this.progress, updated, original);
            }
            while (eventHandler != original);
        }

        public void RemoveProgress(EventHandler<RangeEventArgs> handler)
        {
            EventHandler<RangeEventArgs> eventHandler = this.progress;
            EventHandler<RangeEventArgs> original;
            do
            {
                original = eventHandler;
                EventHandler<RangeEventArgs> updated = (EventHandler<RangeEventArgs>)Delegate.Remove(original, handler);
                eventHandler = Interlocked.CompareExchange<EventHandler<RangeEventArgs>>(ref this.progress, updated, original);
            }
            while (eventHandler != original);
        }

        /// <summary>
        /// Completed fires only when every queued download returned success.
        /// </summary>
        public void AddCompleted(EventHandler<CompletedEventArgs> handler)
        {
            EventHandler<CompletedEventArgs> eventHandler = this.completed;
            EventHandler<CompletedEventArgs> original;
            do
            {
                original = eventHandler;
                EventHandler<CompletedEventArgs> updated = (EventHandler<CompletedEventArgs>)Delegate.Combine(original, handler);
                eventHandler = Interlocked.CompareExchange<EventHandler<CompletedEventArgs>>(ref this.completed, updated, original);
            }
            while (eventHandler != original);
        }

        public void RemoveCompleted(EventHandler<CompletedEventArgs> handler)
        {
            EventHandler<CompletedEventArgs> eventHandler = this.completed;
            EventHandler<CompletedEventArgs> original;
            do
            {
                original = eventHandler;
                EventHandler<CompletedEventArgs> updated = (EventHandler<CompletedEventArgs>)Delegate.Remove(original, handler);
                eventHandler = Interlocked.CompareExchange<EventHandler<CompletedEventArgs>>(ref this.completed, updated, original);
            }
            while (eventHandler != original);
        }

        /// <summary>
        /// Stopped fires when the stop flag is seen during the first pass or after the download
        /// loop.
        /// </summary>
        public void AddStopped(EventHandler<StoppedEventArgs> handler)
        {
            EventHandler<StoppedEventArgs> eventHandler = this.stopped;
            EventHandler<StoppedEventArgs> original;
            do
            {
                original = eventHandler;
                EventHandler<StoppedEventArgs> updated = (EventHandler<StoppedEventArgs>)Delegate.Combine(original, handler);
                eventHandler = Interlocked.CompareExchange<EventHandler<StoppedEventArgs>>(ref this.stopped, updated, original);
            }
            while (eventHandler != original);
        }

        public void RemoveStopped(EventHandler<StoppedEventArgs> handler)
        {
            EventHandler<StoppedEventArgs> eventHandler = this.stopped;
            EventHandler<StoppedEventArgs> original;
            do
            {
                original = eventHandler;
                EventHandler<StoppedEventArgs> updated = (EventHandler<StoppedEventArgs>)Delegate.Remove(original, handler);
                eventHandler = Interlocked.CompareExchange<EventHandler<StoppedEventArgs>>(ref this.stopped, updated, original);
            }
            while (eventHandler != original);
        }

        /// <summary>
        /// Raised first thing on the worker thread, before the stop flag is reset and any request
        /// is made.
        /// </summary>
        protected virtual void OnStarted()
        {
            if (this.started != null)
            {
                this.started(this, new StartedEventArgs());
            }
        }

        /// <summary>
        /// Being virtual, this and the other On methods let a derived class intercept or replace
        /// each notification before handlers see it.
        /// </summary>
        protected virtual void OnFileListReady(ProgressEventArgs e)
        {
            if (this.fileListReady != null)
            {
                this.fileListReady(this, e);
            }
        }

        protected virtual void OnError(ErrorEventArgs e)
        {
            if (this.error != null)
            {
                this.error(this, e);
            }
        }

        protected virtual void OnFileStarted(ValuePairEventArgs e)
        {
            if (this.fileStarted != null)
            {
                this.fileStarted(this, e);
            }
        }

        protected virtual void OnFileProgress(FileTransferEventArgs e)
        {
            if (this.fileProgress != null)
            {
                this.fileProgress(this, e);
            }
        }

        protected virtual void OnProgress(RangeEventArgs e)
        {
            if (this.progress != null)
            {
                this.progress(this, e);
            }
        }

        protected virtual void OnFileCompleted(KeyValueEventArgs e)
        {
            if (this.fileCompleted != null)
            {
                this.fileCompleted(this, e);
            }
        }

        protected virtual void OnCompleted(CompletedEventArgs e)
        {
            if (this.completed != null)
            {
                this.completed(this, e);
            }
        }

        protected virtual void OnStopped(StoppedEventArgs e)
        {
            if (this.stopped != null)
            {
                this.stopped(this, e);
            }
        }

        /// <summary>
        /// Empty or null URL or file name is ignored without error; the entry gets no relative
        /// directory.
        /// </summary>
        public void AddFile(string url, string fileName)
        {
            if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(fileName))
            {
                return;
            }
            // Duplicates are not checked here, unlike AddFileInfo, so the same URL can be queued
            // twice.
            this.files.Add(new DownLoadFileInfo(url, null, fileName));
        }

        public void AddFileToDirectory(string url, string relativeDirectory, string fileName)
        {
            if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(fileName))
            {
                return;
            }
            this.files.Add(new DownLoadFileInfo(url, relativeDirectory, fileName));
        }

        /// <summary>
        /// Skips null and any entry that List.Contains already finds in the queue, which uses the
        /// entry type's equality.
        /// </summary>
        public void AddFileInfo(DownLoadFileInfo fileInfo)
        {
            if (fileInfo == null || this.files.Contains(fileInfo))
            {
                return;
            }
            this.files.Add(fileInfo);
        }

        /// <summary>
        /// Empties the queue; the next Start then has nothing to download unless files are added
        /// again.
        /// </summary>
        public void ClearFiles()
        {
            this.files.Clear();
        }

        /// <summary>
        /// Checks its preconditions on the caller's thread and reports a failed check through Error
        /// instead of throwing.
        /// </summary>
        public void Start()
        {
            if (this.IsRunning)
            {
                // A run is already active, so no second worker is created.
                this.OnError(new ErrorEventArgs(null, ResourceStrings.Strings.viBGcwqvJ2(0)));
                return;
            }
            if (string.IsNullOrEmpty(this.DownloadPath))
            {
                // Without a root folder no local path can be built, so nothing starts.
                this.OnError(new ErrorEventArgs(null, ResourceStrings.Strings.viBGcwqvJ2(72)));
                return;
            }
            // A new thread is made for each run; the old one is only replaced once IsRunning has
            // shown it finished.
            this.workerThread = new Thread(new ThreadStart(this.DownloadAll));
            // As a foreground thread it keeps the process alive until the run ends.
            this.workerThread.IsBackground = false;
            this.workerThread.Start();
        }

        /// <summary>
        /// Cooperative stop: the worker sees the flag before each first-pass request, before each
        /// file, and between buffer reads, so a read already in progress completes first.
        /// </summary>
        public void Stop()
        {
            this.stopRequested = true;
        }

        /// <summary>
        /// Runs in two passes: first it sends a request for each queued URL to learn its size and
        /// decide what still needs fetching, then it downloads those files in order.
        /// </summary>
        private void DownloadAll()
        {
            this.OnStarted();
            // Clears a flag left over from the previous run so the new run is not stopped at once.
            this.stopRequested = false;
            if (!Directory.Exists(this.DownloadPath))
            {
                Directory.CreateDirectory(this.DownloadPath);
            }
            // Adds this instance's check to the process-wide validation callback, which governs
            // every HTTPS request in the application domain. For a combined delegate, the caller
            // receives the value returned by the last handler invoked.
            ServicePointManager.ServerCertificateValidationCallback = (RemoteCertificateValidationCallback)Delegate.Combine(ServicePointManager.ServerCertificateValidationCallback, new RemoteCertificateValidationCallback(this.ValidateServerCertificate));
            List<DownLoadFileInfo> list = new List<DownLoadFileInfo>();
            // Counters restart for each run; the first pass fills totalBytes and seeds
            // downloadedBytes with bytes already on disk.
            this.downloadedBytes = 0L;
            this.totalBytes = 0L;
            foreach (DownLoadFileInfo downLoadFileInfo in this.files)
            {
                if (this.stopRequested)
                {
                    this.OnStopped(new StoppedEventArgs());
                    break;
                }
                // This request asks for the whole file from byte zero, but only its headers are
                // used; the response is closed immediately without reading the body.
                HttpWebResponse httpWebResponse = this.GetResponse(downLoadFileInfo.Url);
                if (httpWebResponse == null)
                {
                    // GetResponse has already raised Error, and the run ends here without
                    // Completed or Stopped.
                    return;
                }
                long contentLength = httpWebResponse.ContentLength;
                httpWebResponse.Close();
                this.totalBytes += contentLength;
                // Local path is DownloadPath, then the entry's relative directory, then its file
                // name.
                FileInfo fileInfo = new FileInfo(Path.Combine(this.DownloadPath, downLoadFileInfo.RelativeDirectory, downLoadFileInfo.FileName));
                // Deleting here turns an overwrite into a fresh download of the whole file.
                if (fileInfo.Exists && this.GetOverwrite())
                {
                    fileInfo.Delete();
                    // FileInfo caches Exists and Length, so without Refresh the checks below would
                    // still see the deleted file.
                    fileInfo.Refresh();
                }
                // Bytes already on disk count as done and become the resume offset; for example,
                // with 400 of 1000 bytes present, downloadedBytes grows by 400 and StartPoint
                // becomes 400.
                if (fileInfo.Exists)
                {
                    this.downloadedBytes += fileInfo.Length;
                    downLoadFileInfo.StartPoint = fileInfo.Length;
                }
                // A local file as long as or longer than the reported length is skipped, but its
                // size still counts in both totals so overall progress can reach the total.
                if (!fileInfo.Exists || fileInfo.Length < contentLength)
                {
                    list.Add(downLoadFileInfo);
                }
                // Creates the target folder during the first pass, before any download begins.
                if (!Directory.Exists(fileInfo.DirectoryName))
                {
                    Directory.CreateDirectory(fileInfo.DirectoryName);
                }
            }
            // Reports how many files need work, together with the byte total for all probed files,
            // including skipped ones.
            this.OnFileListReady(new ProgressEventArgs(list.Count, this.totalBytes));
            // Becomes false when any download returns false, including a stop, so Completed is not
            // raised after a failure or a stop.
            bool flag = true;
            foreach (DownLoadFileInfo downLoadFileInfo2 in list)
            {
                // The first failed or stopped file ends the loop; later files in the list are not
                // attempted.
                if (!this.DownloadFile(downLoadFileInfo2))
                {
                    flag = false;
                    break;
                }
            }
            if (this.stopRequested)
            {
                this.OnStopped(new StoppedEventArgs());
            }
            if (flag)
            {
                this.OnCompleted(new CompletedEventArgs());
            }
        }

        /// <summary>
        /// Streams one file to disk, resuming at StartPoint when the server honours the range. It
        /// returns true only when the body was read to the end with no stop and no exception.
        /// </summary>
        private bool DownloadFile(DownLoadFileInfo e)
        {
            bool flag = false;
            if (this.stopRequested)
            {
                return flag;
            }
            this.OnFileStarted(new ValuePairEventArgs(e.FileName, e.RelativeDirectory));
            // Folder part of the target path; it is created below if the first pass did not
            // already create it.
            string text = Path.Combine(this.DownloadPath, e.RelativeDirectory);
            string filePath = Path.Combine(this.DownloadPath, e.RelativeDirectory, e.FileName);
            // The request asks for bytes from StartPoint to the end, so this response's
            // ContentLength is only the remaining part.
            HttpWebResponse httpWebResponse = this.GetResponse(e.Url, e.StartPoint);
            if (httpWebResponse == null)
            {
                return flag;
            }
            // Checked again because the folder may have been removed since the first pass.
            if (!Directory.Exists(text))
            {
                Directory.CreateDirectory(text);
            }
            // Starts as null so the finally block can tell whether a stream was ever opened.
            FileStream fileStream = null;
            try
            {
                long contentLength = httpWebResponse.ContentLength;
                long startPoint = e.StartPoint;
                // A server that ignores the range sends the whole file, so the local copy is
                // rewritten from the beginning.
                if (startPoint != 0L && httpWebResponse.StatusCode != HttpStatusCode.PartialContent)
                {
                    // The earlier partial bytes will be received again, so they are taken back out
                    // of the running count. With 400 counted and a 1000-byte full body, the total
                    // ends at 1000 rather than 1400.
                    this.downloadedBytes -= startPoint;
                    startPoint = 0L;
                }
                if (startPoint == 0L)
                {
                    // Create truncates any existing file; FileShare.ReadWrite lets other handles
                    // read or write the file while it is being written.
                    fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                }
                else
                {
                    // Append places the stream at the end, so the new bytes follow the StartPoint
                    // bytes already on disk.
                    fileStream = new FileStream(filePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                }
                // Expected final size: remaining length plus offset, for example 600 + 400 = 1000;
                // after a restart from zero it is just the full length.
                long num = contentLength + startPoint;
                // Each read moves at most BufferSize bytes, and one progress pair is raised per
                // read.
                byte[] array = new byte[FileDownloader.BufferSize];
                Stream responseStream = httpWebResponse.GetResponseStream();
                int bytesRead;
                // Ends when Read returns 0 at the end of the body or when a stop is requested.
                while ((bytesRead = responseStream.Read(array, 0, array.Length)) > 0 && !this.stopRequested)
                {
                    if (this.stopRequested)
                    {
                        break;
                    }
                    fileStream.Write(array, 0, bytesRead);
                    this.downloadedBytes += (long)bytesRead;
                    // The stream length includes any resumed bytes, so a single file's progress
                    // runs from StartPoint up to num.
                    this.OnFileProgress(new FileTransferEventArgs(e.FileName, e.RelativeDirectory, fileStream.Length, num));
                    this.OnProgress(new RangeEventArgs(this.downloadedBytes, this.totalBytes));
                }
                // On a stop the function returns false without FileCompleted; the partial file
                // stays, so a later run without overwrite resumes from it.
                if (this.stopRequested)
                {
                    fileStream.Close();
                    fileStream.Dispose();
                    if (httpWebResponse != null)
                    {
                        httpWebResponse.Close();
                    }
                    return flag;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the range, file or stream work goes to Error with its
                // message, and the file counts as failed.
                this.OnError(new ErrorEventArgs(ex, ex.Message));
                return flag;
            }
            finally
            {
                // Runs on success, stop and exception alike, so the stream and the response are
                // always released before returning.
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream.Dispose();
                }
                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                }
            }
            // Reached only after a full read, once the stream is closed and the file is complete
            // on disk.
            this.OnFileCompleted(new KeyValueEventArgs(e.FileName, e.RelativeDirectory));
            flag = true;
            return flag;
        }

        /// <summary>
        /// Asks for the whole file by sending a range that starts at byte zero.
        /// </summary>
        private HttpWebResponse GetResponse(string url)
        {
            return this.GetResponse(url, 0);
        }

        /// <summary>
        /// Builds and sends one request. On any failure it raises Error and returns null, and every
        /// caller treats null as a failed step.
        /// </summary>
        private HttpWebResponse GetResponse(string url, long from)
        {
            HttpWebResponse httpWebResponse = null;
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                // A non-empty password selects explicit credentials; otherwise the request uses
                // the current process's default credentials.
                if (!string.IsNullOrEmpty(this.Password))
                {
                    httpWebRequest.Credentials = new NetworkCredential(this.UserName, this.Password);
                }
                else
                {
                    httpWebRequest.Credentials = CredentialCache.DefaultCredentials;
                }
                if (!string.IsNullOrEmpty(this.ProxyServer))
                {
                    httpWebRequest.Proxy = new WebProxy(this.ProxyServer);
                }
                // Adds a Range header asking for bytes from the offset to the end. The server may
                // answer with 206 Partial Content or ignore it and send 200 with the full body.
                httpWebRequest.AddRange(from);
                // HttpWebRequest throws a WebException for error status codes and network
                // failures, so those end up in the catch below.
                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            }
            catch (Exception ex)
            {
                this.OnError(new ErrorEventArgs(ex, ex.Message));
            }
            return httpWebResponse;
        }

        /// <summary>
        /// Accepts a server certificate only when no SSL policy errors were found.
        /// </summary>
        private bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Only signals a stop; it does not wait for the worker, which finishes its current read
        /// and exits on its own.
        /// </summary>
        public void Dispose()
        {
            this.Stop();
        }

        /// <summary>
        /// Download queue, processed in insertion order on each Start.
        /// </summary>
        private List<DownLoadFileInfo> files = new List<DownLoadFileInfo>();

        /// <summary>
        /// Sum of the lengths reported in the first pass for every queued file, including files
        /// that are already complete.
        /// </summary>
        private long totalBytes;

        /// <summary>
        /// Running count of bytes done in this run, including bytes already on disk and each buffer
        /// written.
        /// </summary>
        private long downloadedBytes;

        /// <summary>
        /// Written by the caller's thread through Stop and read by the worker between steps.
        /// </summary>
        private bool stopRequested;

        private Thread workerThread;

        /// <summary>
        /// Size in bytes of the read buffer allocated for each file.
        /// </summary>
        private static readonly int BufferSize = 2048;

        private bool overwrite;

        private string proxyServer;

        private string userName;

        private string password;

        private string downloadPath;

        /// <summary>
        /// Multicast handler lists; the Add/Remove loops replace each one whole, and the On methods
        /// invoke them.
        /// </summary>
        private EventHandler<StartedEventArgs> started;

        private EventHandler<ProgressEventArgs> fileListReady;

        private EventHandler<ErrorEventArgs> error;

        private EventHandler<ValuePairEventArgs> fileStarted;

        private EventHandler<FileTransferEventArgs> fileProgress;

        private EventHandler<KeyValueEventArgs> fileCompleted;

        private EventHandler<RangeEventArgs> progress;

        private EventHandler<CompletedEventArgs> completed;

        private EventHandler<StoppedEventArgs> stopped;
    }
}
