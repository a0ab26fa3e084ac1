/*
 * Runs both staff session transports against loopback peers and checks how received packages reach
 * their handlers. The HTTP test resolves HttpSessionService from the shared container and points
 * the configuration's API address at a LoopbackApi. Each reply from that server carries packages,
 * and the test inspects the bodies the service posts back. The TCP test starts a TcpListener,
 * points RunEnvironment at its port and exchanges framed SocketPackages with the SocketService.
 * Both tests set ServiceUnity.StaffSessionService before starting the service and stop it in a
 * finally through CoreTestHost helpers. The shared collection keeps these tests from running in
 * parallel with others that change the same static ServiceUnity state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with a fresh site and
        /// this token on the shared local context; the token is the one checked in the posted
        /// answer below.
        /// </summary>
        public StaffSessionDispatchTests()
        {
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
            // The first poll is answered with the challenge and every later poll with an empty
            // list, so the handler runs once; Interlocked keeps the count exact if the loopback
            // server answers polls concurrently.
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
                    // The lambda stores the match in answer as a side effect, so once WaitUntil
                    // succeeds the decrypted content is ready for the checks below.
                    Assert.True(CoreTestHost.WaitUntil(() => (answer = FindPosted(api, MessageType.RandomNumberResult)) != null));
                }
                finally
                {
                    // Stopping in the finally ends the polling loop even when the wait times out,
                    // before the LoopbackApi is disposed at the end of the using block.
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
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for
            // RunEnvironment.
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            RunEnvironment.Environment = new RunEnvironmentDto { TcpIpAddress = "127.0.0.1", TcpPort = ((IPEndPoint)server.LocalEndpoint).Port };
            var service = CoreTestHost.Container.Resolve<SocketService>();
            // LoginView registers the service it starts; AckToStaffMessageHandler reaches it through ServiceUnity.
            CoreTestHost.Container.RegisterInstance(service);
            ServiceUnity.StaffSessionService = service;
            var connected = new ManualResetEventSlim();
            Action onConnected = () => connected.Set();
            // ConnectedEvent is raised only after the Connected frame written below arrives, so
            // waiting on it makes sure the session is established before anything is sent.
            ServiceUnity.EventAggregator.GetEvent<ConnectedEvent>().Subscribe(onConnected);
            try
            {
                service.StartReceiverMessageQueueProcess();
                service.Connect();
                using (var peer = server.AcceptTcpClient())
                {
                    var stream = peer.GetStream();
                    CoreTestHost.WriteFrame(stream, new SocketPackage { MessageType = MessageType.Connected, Content = "{}" });
                    Assert.True(connected.Wait(5000));

                    // Too long to frame: it is not queued, so it holds up none of the others.
                    var tooLong = new DialogMessageMessage();
                    tooLong.Content.DialogMessage.Content = new string('x', 40000);
                    service.Send(tooLong);
                    // Each needs an ACK: only the first goes out until the server acknowledges it.
                    for (int i = 0; i < 3; i++)
                    {
                        service.Send(new DialogMessageMessage());
                    }
                    var first = CoreTestHost.ReadFrame(stream);
                    Assert.Equal(MessageType.DialogMessage, first.MessageType);
                    Assert.Equal(1, first.SerialNumber);
                    Assert.True(first.NeedAck);
                    // The sent package still counts in the queue: all three stay until
                    // acknowledged.
                    Assert.Equal(3, service.GetSocketDetail().SendingMessageQueueCount);

                    // A single ACK carrying serial 3 is expected to clear all three queued
                    // packages, since the acknowledgement covers every serial up to the one it
                    // names.
                    var ack = new AckToStaffMessage();
                    ack.Content.SerialNumber = 3;
                    var ackPackage = new SocketPackage();
                    ackPackage.SetContent(ack);
                    CoreTestHost.WriteFrame(stream, ackPackage);

                    Assert.True(CoreTestHost.WaitUntil(() => service.GetSocketDetail().SendingMessageQueueCount == 0));
                    Assert.Equal(3, service.GetSocketDetail().LastReceivedAckToStaffPackageSerialNumber);
                }
                // Prism keeps subscribers by weak reference by default, so without this the
                // delegate could be collected before the event fires.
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

        /// <summary>
        /// Scans every recorded request body for the first package of the given type and decrypts
        /// its content when its encrypted flag is set. Returning null keeps WaitUntil polling until
        /// the service has posted it.
        /// </summary>
        private static JObject FindPosted(LoopbackApi api, MessageType type)
        {
            foreach (var request in api.Requests)
            {
                var packages = JObject.Parse(request.Body)["packageList"] as JArray;
                var package = packages?.FirstOrDefault(p => (int)p["messageType"] == (int)type);
                if (package != null)
                {
                    string content = (string)package["content"];
                    return JObject.Parse((bool)package["encrypted"] ? CoreTestHost.Crypt(content, false) : content);
                }
            }
            return null;
        }
    }
}
