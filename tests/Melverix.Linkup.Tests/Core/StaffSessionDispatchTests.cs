using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.SocketContract;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Prism.Ioc;
using Xunit;

namespace Melverix.Linkup.Tests.Core
{
    /// <summary>
    /// Both connect modes as LoginView starts them: received packages reach their handlers through
    /// the services' dispatchers, and the TCP mode's ACK queue.
    /// </summary>
    [Collection(CoreTestHost.Collection)]
    public class StaffSessionDispatchTests
    {
        public StaffSessionDispatchTests()
        {
            CoreTestHost.EnsureStarted();
            ServiceUnity.LocalContextService.Site = new Site { Id = Guid.NewGuid() };
            ServiceUnity.LocalContextService.Token = "token-3";
        }

        [Fact]
        public void HttpSessionHandsAReceivedChallengeToItsHandlerAndPostsTheAnswer()
        {
            var challenge = new HttpPackage { SerialNumber = 1 };
            var random = new RandomNumberMessage();
            random.Content.RandomNumber = 1234;
            random.Content.RandomNumberSentTime = 42;
            challenge.SetContent(random);
            int posts = 0;
            Func<LoopbackRequest, string> respond = r => JsonConvert.SerializeObject(new NormalResult<HttpSessionPostMessageResult>
            {
                Data = new HttpSessionPostMessageResult
                {
                    PackageList = Interlocked.Increment(ref posts) == 1 ? new List<HttpPackage> { challenge } : new List<HttpPackage>(),
                },
            });
            using (var api = new LoopbackApi(respond))
            {
                ServiceUnity.ConfigurationService.ApiAddress = api.Address;
                var service = CoreTestHost.Container.Resolve<HttpSessionService>();
                ServiceUnity.StaffSessionService = service;
                service.StartReceiverMessageQueueProcess();
                JObject answer = null;
                try
                {
                    Assert.True(CoreTestHost.WaitUntil(() => (answer = FindPosted(api, MessageType.RandomNumberResult)) != null));
                }
                finally
                {
                    CoreTestHost.StopHttpSessionService(service);
                }
                // (1+2+3+4) * 1013 - 1986, the sent time echoed, and the staff token.
                Assert.Equal(8144, (int)answer["content"]["randomNumberResult"]);
                Assert.Equal(42, (long)answer["content"]["randomNumberSentTime"]);
                Assert.Equal("token-3", (string)answer["content"]["token"]);
            }
        }

        [Fact]
        public void SocketHandsReceivedPackagesToHandlersAndACumulativeAckClearsTheQueue()
        {
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            RunEnvironment.Environment = new RunEnvironmentDto { TcpIpAddress = "127.0.0.1", TcpPort = ((IPEndPoint)server.LocalEndpoint).Port };
            var service = CoreTestHost.Container.Resolve<SocketService>();
            // LoginView registers the service it starts; AckToStaffMessageHandler reaches it through ServiceUnity.
            CoreTestHost.Container.RegisterInstance(service);
            ServiceUnity.StaffSessionService = service;
            var connected = new ManualResetEventSlim();
            Action onConnected = () => connected.Set();
            ServiceUnity.EventAggregator.GetEvent<ConnectedEvent>().Subscribe(onConnected);
            try
            {
                service.StartReceiverMessageQueueProcess();
                service.Connect();
                using (var peer = server.AcceptTcpClient())
                {
                    var stream = peer.GetStream();
                    Write(stream, new SocketPackage { MessageType = MessageType.Connected, Content = "{}" });
                    Assert.True(connected.Wait(5000));

                    // Each needs an ACK: only the first goes out until the server acknowledges it.
                    for (int i = 0; i < 3; i++)
                    {
                        service.Send(new DialogMessageMessage());
                    }
                    var first = Read(stream);
                    Assert.Equal(MessageType.DialogMessage, first.MessageType);
                    Assert.Equal(1, first.SerialNumber);
                    Assert.True(first.NeedAck);
                    Assert.Equal(3, service.GetSocketDetail().SendingMessageQueueCount);

                    var ack = new AckToStaffMessage();
                    ack.Content.SerialNumber = 3;
                    var ackPackage = new SocketPackage();
                    ackPackage.SetContent(ack);
                    Write(stream, ackPackage);

                    Assert.True(CoreTestHost.WaitUntil(() => service.GetSocketDetail().SendingMessageQueueCount == 0));
                    Assert.Equal(3, service.GetSocketDetail().LastReceivedAckToStaffPackageSerialNumber);
                }
                GC.KeepAlive(onConnected);
            }
            finally
            {
                // Skipped path: the disconnect handler Stop raises reads EnvironmentService.ShellView,
                // whose IShellView names a WPF Window (see CoreTestHost.StopSocketService).
                CoreTestHost.StopSocketService(service);
                server.Stop();
            }
        }

        private static JObject FindPosted(LoopbackApi api, MessageType type)
        {
            foreach (var request in api.Requests)
            {
                var packages = JObject.Parse(request.Body)["packageList"] as JArray;
                var package = packages?.FirstOrDefault(p => (int)p["messageType"] == (int)type);
                if (package != null)
                {
                    string content = (string)package["content"];
                    return JObject.Parse((bool)package["encrypted"] ? Decrypt(content) : content);
                }
            }
            return null;
        }

        /// <summary>The services' content cipher: AES-256-CBC with the all-zero key and IV, Base64.</summary>
        private static string Decrypt(string base64)
        {
            using (var aes = new RijndaelManaged { Key = new byte[32], IV = new byte[16] })
            using (var reader = new StreamReader(new CryptoStream(new MemoryStream(Convert.FromBase64String(base64)), aes.CreateDecryptor(), CryptoStreamMode.Read), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        private static void Write(NetworkStream stream, SocketPackage package)
        {
            var bytes = SocketPackageConverter.GetBytes(package);
            stream.Write(bytes, 0, bytes.Length);
        }

        private static SocketPackage Read(NetworkStream stream)
        {
            stream.ReadTimeout = 5000;
            var head = ReadExactly(stream, new byte[4]);
            var body = ReadExactly(stream, new byte[BitConverter.ToInt16(head, 2)]);
            var result = SocketPackageConverter.FromBytes(head.Concat(body).ToArray());
            Assert.True(result.Successful);
            return result.SocketPackage;
        }

        private static byte[] ReadExactly(NetworkStream stream, byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int n = stream.Read(buffer, read, buffer.Length - read);
                Assert.True(n > 0);
                read += n;
            }
            return buffer;
        }
    }
}
