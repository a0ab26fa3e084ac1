/*
 * Sends files and form fields to a URL as one multipart/form-data POST and reports progress
 * through events. Request writes the parameters, then each file in chunks, then the closing
 * boundary, and reads the response body as UTF-8 into an UploadResult. Cancel sets a flag that the
 * file loop checks before every chunk. The callback overload runs the same Request on a task and
 * hands the result to the WPF dispatcher. The events are raised on whichever thread runs Request.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

namespace Melverix.Linkup.Client.Controls
{
    public class Uploader
    {
        /// <summary>
        /// Checked only before each file chunk is read, so setting it has no effect once the last
        /// file has been sent.
        /// </summary>
        public bool IsCanceled { get; set; } = false;
        public event EventHandler<UploadErrorEventArgs> Error;
        public event EventHandler<UploadFileStartEventArgs> FileStarted;
        public event EventHandler<UploadFileProgressEventArgs> FileProgressChanged;
        public event EventHandler<UploadCompleteEventArgs> Completed;
        public event EventHandler<UploadCancelEventArgs> Canceled;
        protected virtual void OnFileStarted(UploadFileStartEventArgs e)
        {
            FileStarted?.Invoke(this, e);
        }
        protected virtual void OnError(UploadErrorEventArgs e)
        {
            Error?.Invoke(this, e);
        }
        protected virtual void OnFileProgressChanged(UploadFileProgressEventArgs e)
        {
            FileProgressChanged?.Invoke(this, e);
        }
        protected virtual void OnCompleted(UploadCompleteEventArgs e)
        {
            Completed?.Invoke(this, e);
        }
        protected virtual void OnCanceled(UploadCancelEventArgs e)
        {
            Canceled?.Invoke(this, e);
        }
        /// <summary>
        /// Errors of any kind, including a missing file, are caught below. They fill Message, raise
        /// Error and still lead to Completed, so the caller gets a result rather than an exception.
        /// Success is set to true only after the response body has been read.
        /// </summary>
        public UploadResult Request(UploadArgs args)
        {
            UploadResult R = new UploadResult();
            Stream R2 = null;
            try
            {
            HttpWebRequest R1 = HttpWebRequest.Create(args.Url) as HttpWebRequest;
            R1.Method = "POST";
            // Timeout is in milliseconds, so 300000 is five minutes.
            R1.Timeout = 300000;
            if (args.Header != null && args.Header.Count != 0)
            {
                foreach (KeyValuePair<string, string> T in args.Header)
                {
                    R1.Headers.Add(T.Key, T.Value);
                }
            }
            string NewLine = "\r\n";
            // The boundary is a fresh GUID with its dashes removed, giving 32 hex characters, so
            // it differs on every call.
            var Boundary = Guid.NewGuid().ToString().Replace("-", "");
            R1.ContentType = "multipart/form-data; boundary=" + Boundary;
                R2 = R1.GetRequestStream();

                // Fields are first written into a memory buffer through a StreamWriter, which uses
                // UTF-8 without a byte-order mark, then copied to the request stream in 1024-byte
                // blocks. Each field is a boundary line, a Content-Disposition header naming the
                // key, a blank line and the value.
                if (args.Parameter != null && args.Parameter.Count != 0)
                {
                    using (MemoryStream R3 = new MemoryStream())
                    {
                        using (StreamWriter R4 = new StreamWriter(R3))
                        {
                            foreach (string T in args.Parameter.Keys)
                            {
                                R4.Write("--" + Boundary + NewLine);
                                R4.Write("Content-Disposition: form-data; " + " name=\"{0}\"{1}{1}", T,NewLine);
                                R4.Write(args.Parameter[T]);
                                R4.Write(NewLine);
                            }
                            R4.Flush();
                            // Rewinding is needed because writing left the position at the end,
                            // where Read would return 0 at once and nothing would be copied.
                            R3.Position = 0;
                            var TotalReadBytes = 0;
                            int BufferSize = 1024;
                            byte[] Buffer = new byte[BufferSize];
                            int ReadBytes = R3.Read(Buffer, 0, BufferSize);
                            while (ReadBytes > 0)
                            {
                                TotalReadBytes += ReadBytes;
                                R2.Write(Buffer, 0, ReadBytes);
                                ReadBytes = R3.Read(Buffer, 0, BufferSize);
                            }
                        }
                    }
                }
                //写入文件
                if (args.FileList != null && args.FileList.Count != 0)
                {
                    foreach (string T in args.FileList)
                    {
                        // A missing file aborts the whole upload. The exception reaches the outer
                        // handler, so Completed is raised but no response is read.
                        if (!System.IO.File.Exists(T))
                        {
                            throw new FileNotFoundException("文件不存在！", T);
                        }
                        FileInfo R3 = new FileInfo(T);
                        UploadFileStartEventArgs E1 = new UploadFileStartEventArgs(T, R3.Length);
                        OnFileStarted(E1);
                        Uploader.WriteString(R2, "--" + Boundary + NewLine);
                        // The part name is the bare file name, while filename is the path exactly
                        // as given in FileList.
                        var head = string.Format("Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"; {2}", R3.Name, T, NewLine);
                        Uploader.WriteString(R2, head);
                        Uploader.WriteString(R2, "Content-Type:application/octet-stream" + NewLine + NewLine);
                        int BufferSize = 4096;
                        byte[] Buffer = new byte[BufferSize];
                        using (FileStream R4 = System.IO.File.Open(T, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            int ReadBytes = 0;
                            do
                            {
                                // The cancel path closes the request stream, raises Canceled and
                                // returns with Success false and Canceled true. It returns before
                                // OnCompleted, so Completed is not raised for a canceled upload.
                                if (IsCanceled == true)
                                {
                                    if (R2 != null)
                                    {
                                        R2.Close();
                                        R2.Dispose();
                                    }
                                    OnCanceled(new UploadCancelEventArgs());
                                    R.Success = false;
                                    R.Canceled =true;
                                    return R;
                                }
                                // Progress reports the file position after each read. For a
                                // 10000-byte file the values are 4096, 8192 and 10000, then 10000
                                // again when Read returns 0 and zero bytes are written.
                                ReadBytes = R4.Read(Buffer, 0, BufferSize);
                                R2.Write(Buffer, 0, ReadBytes);
                                UploadFileProgressEventArgs E2 = new UploadFileProgressEventArgs(T, R4.Position);
                                OnFileProgressChanged(E2);

                            } while (ReadBytes > 0);
                        }
                        Uploader.WriteString(R2, NewLine);
                    }
                }

                // The closing boundary carries two trailing dashes, which mark the end of the
                // multipart body.
                Uploader.WriteString(R2, "--" + Boundary + "--" + NewLine);

                HttpWebResponse R7 = null;
                Stream R5 = null;
                StreamReader R6 = null;
                try
                {
                    // GetResponse sends the finished request. An HTTP error status surfaces as a
                    // WebException, which the bare catch rethrows to the outer handler after the
                    // finally closes the response objects.
                    R7 = (HttpWebResponse)R1.GetResponse();
                    R5 = R7.GetResponseStream();

                    Encoding enc = Encoding.GetEncoding("UTF-8");
                    R6 = new StreamReader(R5, enc)
                        ;
                    R.ResultContent = R6.ReadToEnd();
                    R.Success = true;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    if (R7 != null)
                    {
                        R7.Close();
                        R7.Dispose();
                    }
                    if (R5 != null)
                    {
                        R5.Close();
                        R5.Dispose();
                    }

                    if (R6 != null)
                    {
                        R6.Close();
                        R6.Dispose();
                    }
                }

            }
            catch (Exception ex)
            {
                R.Message = ex.Message;
                UploadErrorEventArgs E1 = new UploadErrorEventArgs(ex, ex.Message);
                OnError(E1);
            }
            finally
            {
                // The request stream is closed here on every path, including after the cancel path
                // has already closed it.
                if (R2 != null)
                {
                    R2.Close();
                    R2.Dispose();
                }

            }
            OnCompleted(new UploadCompleteEventArgs());
            return R;
        }
        /// <summary>
        /// Runs Request on a thread-pool task. When it finishes, the callback is invoked
        /// synchronously on the application's dispatcher. With no callback or no current
        /// Application, the result is dropped.
        /// </summary>
        public void Request(UploadArgs args, Action<UploadResult> callback)
        {
            var uploadTask = Task<UploadResult>.Factory.StartNew(() => Request(args));
            uploadTask.ContinueWith(t =>
            {
                if (callback == null)
                {
                    return;
                }
                if (Application.Current == null)
                {
                    return;
                }
                Application.Current.Dispatcher.Invoke(() => callback(t.Result));
            });
        }
        /// <summary>
        /// Writes text as UTF-8 bytes with no byte-order mark, matching the encoding of the
        /// parameter block.
        /// </summary>
        private static void WriteString(Stream stream, string str)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            stream.Write(bytes, 0, bytes.Length);
        }
        /// <summary>
        /// Only sets the flag; the running upload notices it before its next file chunk.
        /// </summary>
        public void Cancel()
        {
            IsCanceled = true;
        }
    }

    public class UploadErrorEventArgs : EventArgs
    {
        private Exception _Exception;
        /// <summary>
        /// The message is passed separately from the exception, and Request passes ex.Message for
        /// it.
        /// </summary>
        private string _Message;
        public UploadErrorEventArgs(Exception ex, string message)
        {
            _Exception = ex;
            _Message = message;
        }
        public Exception Exception { get { return _Exception; } }
        public string Message { get { return _Message; } }
    }

    /// <summary>
    /// Raised once per file, before that file's part header is written. Bytes is the file length at
    /// that moment.
    /// </summary>
    public class UploadFileStartEventArgs : EventArgs
    {
        private string _file;
        private long _bytes;
        public string File
        {
            get { return _file; }
            set { _file = value; }
        }
        public long Bytes
        {
            get { return _bytes; }
            set { _bytes = value; }
        }
        public UploadFileStartEventArgs(string file, long bytes)
        {
            this.File = file;
            this.Bytes = bytes;
        }
    }

    /// <summary>
    /// WriteBytes is the cumulative number of bytes read from the file so far, not the size of the
    /// last chunk.
    /// </summary>
    public class UploadFileProgressEventArgs : EventArgs
    {
        private string _file;
        private long _writeBytes;
        public string File
        {
            get { return _file; }
            private set { _file = value; }
        }
        public long WriteBytes
        {
            get { return _writeBytes; }
        }
        public UploadFileProgressEventArgs(string file, long writeBytes)
        {
            this.File = file;
            this._writeBytes = writeBytes;
        }
    }

    public class UploadCompleteEventArgs : EventArgs
    {

    }
    public class UploadCancelEventArgs : EventArgs
    {

    }
}
