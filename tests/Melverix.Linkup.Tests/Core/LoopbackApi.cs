using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Melverix.Linkup.Tests
{
    /// <summary>
    /// A loopback HTTP server for tests: listens on 127.0.0.1 at a free port, records every request
    /// and answers each with the JSON text that <c>respond</c> returns for it.
    /// Usage: <c>using (var api = new LoopbackApi(r => "{\"successful\":true}")) { ServiceUnity.ConfigurationService.ApiAddress = api.Address; ... api.Requests ... }</c>
    /// </summary>
    public sealed class LoopbackApi : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Func<LoopbackRequest, string> respond;
        private readonly Thread thread;

        /// <summary>Base address without a trailing slash, e.g. http://127.0.0.1:41234.</summary>
        public string Address { get; }

        /// <summary>The requests received, in order.</summary>
        public ConcurrentQueue<LoopbackRequest> Requests { get; } = new ConcurrentQueue<LoopbackRequest>();

        public LoopbackApi(Func<LoopbackRequest, string> respond)
        {
            this.respond = respond;
            Address = "http://127.0.0.1:" + FreePort();
            listener.Prefixes.Add(Address + "/");
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        /// <summary>A TCP port on 127.0.0.1 that nothing listens on right now.</summary>
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                var request = new LoopbackRequest
                {
                    Method = context.Request.HttpMethod,
                    Path = context.Request.Url.AbsolutePath,
                    Query = context.Request.QueryString,
                    Headers = context.Request.Headers,
                };
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    request.Body = reader.ReadToEnd();
                }
                Requests.Enqueue(request);
                byte[] bytes = Encoding.UTF8.GetBytes(respond(request) ?? string.Empty);
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    /// <summary>One request the loopback server received.</summary>
    public class LoopbackRequest
    {
        public string Method { get; set; }
        public string Path { get; set; }
        public NameValueCollection Query { get; set; }
        public NameValueCollection Headers { get; set; }
        public string Body { get; set; }
    }
}
