/*
 * Runs Downloader and Uploader against a local HttpListener that always serves the ten-byte
 * FileBody. The download tests start from a partial local file and check that it ends up exactly
 * equal to FileBody, whether or not the server resumes. The upload tests check the multipart body
 * the server received, and check that a bad URL is reported in the result.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Melverix.Linkup.Client.Controls;
using Xunit;

namespace Melverix.Linkup.Tests.Controls
{
    /// <summary>
    /// 008's Downloader and Uploader against a loopback HTTP server.
    /// </summary>
    public class TransferTests
    {
        private const string FileBody = "0123456789";

        /// <summary>
        /// Serves FileBody at any path; honours "Range: bytes=N-" with a 206 when honourRange is
        /// set, else always answers 200 with the whole body. The last request body is kept.
        /// </summary>
        private sealed class FileServer : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            public string Address { get; }
            public string LastBody { get; private set; }

            public FileServer(bool honourRange)
            {
                Address = "http://127.0.0.1:" + LoopbackApi.FreePort() + "/";
                listener.Prefixes.Add(Address);
                listener.Start();
                new Thread(() =>
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext context;
                        // GetContext throws once Dispose closes the listener, and returning then
                        // ends the thread. Requests are served one at a time.
                        try { context = listener.GetContext(); } catch (Exception) { return; }
                        using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        {
                            // The body is read before answering and kept for the upload tests; for
                            // a download it is empty.
                            LastBody = reader.ReadToEnd();
                        }
                        int from = 0;
                        string range = context.Request.Headers["Range"];
                        if (honourRange && range != null && range.StartsWith("bytes="))
                        {
                            // For "Range: bytes=4-", Substring(6) gives "4-" and TrimEnd gives
                            // "4". The answer is then 206 with "Content-Range: bytes 4-9/10" and
                            // the body "456789".
                            from = int.Parse(range.Substring(6).TrimEnd('-'));
                            context.Response.StatusCode = 206;
                            context.Response.AddHeader("Content-Range", "bytes " + from + "-" + (FileBody.Length - 1) + "/" + FileBody.Length);
                        }
                        byte[] bytes = Encoding.ASCII.GetBytes(FileBody.Substring(from));
                        context.Response.ContentLength64 = bytes.Length;
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                }) { IsBackground = true }.Start();
            }

            public void Dispose()
            {
                listener.Close();
            }
        }

        private static void Run(Downloader downloader)
        {
            using (var done = new ManualResetEventSlim())
            {
                string error = null;
                // The handlers are kept in variables so they can be removed. The second download
                // test runs one Downloader twice, and without removal the handlers would pile up.
                EventHandler<DownloadCompleteEventArgs> completed = (s, e) => done.Set();
                EventHandler<DownloadErrorEventArgs> failed = (s, e) => { error = e.Message; done.Set(); };
                downloader.Completed += completed;
                downloader.Error += failed;
                downloader.Start();
                // A download that never finishes fails the test after 20 seconds instead of
                // hanging it.
                Assert.True(done.Wait(TimeSpan.FromSeconds(20)));
                downloader.Completed -= completed;
                downloader.Error -= failed;
                Assert.Null(error);
            }
        }

        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void Download_ResumeFromServerIgnoringRange_FileIsTheServerFileOnce()
        {
            string folder = NewFolder();
            // The file starts with the first four bytes of the body, as an interrupted download
            // leaves it. This server answers 200 with all ten bytes, so appending them would give
            // "01230123456789" instead of FileBody.
            File.WriteAllText(Path.Combine(folder, "pack"), "0123");
            using (var server = new FileServer(honourRange: false))
            {
                var downloader = new Downloader { DownloadPath = folder };
                downloader.AddFile("pack", server.Address + "pack");
                Run(downloader);
            }
            Assert.Equal(FileBody, File.ReadAllText(Path.Combine(folder, "pack")));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void Download_SecondRunAfterPartialFileDeleted_DownloadsFromTheStart()
        {
            string folder = NewFolder();
            string local = Path.Combine(folder, "pack");
            // On the first run the server honours the range, so resuming from the four bytes on
            // disk fetches "456789" and completes the file.
            File.WriteAllText(local, "0123");
            using (var server = new FileServer(honourRange: true))
            {
                var downloader = new Downloader { DownloadPath = folder };
                downloader.AddFile("pack", server.Address + "pack");
                Run(downloader);
                Assert.Equal(FileBody, File.ReadAllText(local));

                // The second run must start from the now missing file. Resuming from the earlier
                // position would fetch only the tail, and the file would not equal FileBody.
                File.Delete(local);
                Run(downloader);
            }
            Assert.Equal(FileBody, File.ReadAllText(local));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void Upload_FormField_ValueFollowsABlankLineAfterItsHeader()
        {
            using (var server = new FileServer(honourRange: false))
            {
                var args = new UploadArgs { Url = server.Address + "up" };
                args.Parameter.Add("act", "dialog");
                UploadResult result = new Uploader().Request(args);

                Assert.True(result.Success, result.Message);
                // In a multipart form field the value follows the header lines and a blank line,
                // so CRLF CRLF, then "dialog", then CRLF.
                Assert.Contains("name=\"act\"\r\n\r\ndialog\r\n", server.LastBody);
            }
        }

        [Fact]
        public void Upload_FileOpenInAnotherHandle_IsSent()
        {
            string folder = NewFolder();
            string file = Path.Combine(folder, "note.txt");
            File.WriteAllText(file, "hello");
            using (var server = new FileServer(honourRange: false))
            using (new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                var args = new UploadArgs { Url = server.Address + "up" };
                args.FileList.Add(file);
                UploadResult result = new Uploader().Request(args);

                Assert.True(result.Success, result.Message);
                // The file's content follows its part headers and blank line, just like a form
                // value.
                Assert.Contains("\r\n\r\nhello\r\n", server.LastBody);
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void Upload_MalformedUrl_ReportedInResultNotThrown()
        {
            string message = null;
            var uploader = new Uploader();
            uploader.Error += (s, e) => message = e.Message;

            // "up" has no scheme or host, so no request can be made. Request must catch the
            // failure, return it with Success false, and raise Error with the same message.
            UploadResult result = uploader.Request(new UploadArgs { Url = "up" });

            Assert.False(result.Success);
            Assert.NotNull(result.Message);
            Assert.Equal(result.Message, message);
        }
    }
}
