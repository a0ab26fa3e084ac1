/*
 * Runs SocketService against a loopback TcpListener that plays the server: the test writes framed
 * packages into the accepted connection and reads the service's answers back. Each test points
 * RunEnvironment.Environment at the listener's port, builds its own SocketService, installs it as
 * ServiceUnity.StaffSessionService, starts received-message processing and then connects.
 * Challenge builds RandomNumber packages, optionally encrypted with CoreTestHost.Crypt, and
 * ReadAnswer skips frames until a RandomNumberResult arrives, then decrypts it. Both tests stop
 * the service and the listener in finally, so the next test in the shared collection starts
 * without them.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.SocketContract;
using Newtonsoft.Json;
using Xunit;

namespace Melverix.Linkup.Tests.SocketContract
{
    /// <summary>
    /// The TCP mode end to end over loopback: framed packages from the server, SocketService's
    /// decryption and dispatch, the RandomNumber handler, and its answer through SocketService's
    /// send path, the frame and FromBytes.
    /// </summary>
    [Collection(CoreTestHost.Collection)]
    public class SocketServiceChallengeTests
    {
        [Fact]
        public void ChallengesSentEncryptedAndPlainAreAnsweredOverTheSocket()
        {
            ServiceUnity.LocalContextService.Site = new Site { Id = Guid.NewGuid() };
            // The answer carries this token back, which the second answer's check relies on.
            ServiceUnity.LocalContextService.Token = "token-5";
            // Port 0 lets the OS pick a free port; the chosen one is read back from LocalEndpoint
            // for the service to dial.
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            RunEnvironment.Environment = new RunEnvironmentDto { TcpIpAddress = "127.0.0.1", TcpPort = ((IPEndPoint)server.LocalEndpoint).Port };
            // A service of its own: the container may hold one another test registered and stopped.
            var service = new SocketService(ServiceUnity.EventAggregator, ServiceUnity.ConfigurationService, ServiceUnity.LocalContextService);
            ServiceUnity.StaffSessionService = service;
            try
            {
                service.StartReceiverMessageQueueProcess();
                service.Connect();
                // AcceptTcpClient blocks until the Connect above reaches the listener.
                using (var peer = server.AcceptTcpClient())
                {
                    var stream = peer.GetStream();
                    // One encrypted and one plain challenge: the service has to decrypt only when
                    // the flag is set, and the answers are read in the order the challenges were
                    // sent.
                    CoreTestHost.WriteFrame(stream, Challenge(1234, 42, true));
                    CoreTestHost.WriteFrame(stream, Challenge(99, 43, false));

                    var first = ReadAnswer(stream);
                    var second = ReadAnswer(stream);
                    // (1+2+3+4) * 1013 - 1986 and (9+9) * 1013 - 1986, each with its sent time and the token.
                    Assert.Equal(8144, first.Content.RandomNumberResult);
                    Assert.Equal(42, first.Content.RandomNumberSentTime);
                    Assert.Equal(16248, second.Content.RandomNumberResult);
                    Assert.Equal(43, second.Content.RandomNumberSentTime);
                    Assert.Equal("token-5", second.Content.Token);
                }
            }
            finally
            {
                // Runs even after a failed assert, so the service and the listener do not outlive
                // the test.
                CoreTestHost.StopSocketService(service);
                server.Stop();
            }
        }

        [Fact]
        public void PackagesAfterOneWhoseHandlerThrowsAreStillHandled()
        {
            ServiceUnity.LocalContextService.Site = new Site { Id = Guid.NewGuid() };
            ServiceUnity.LocalContextService.Token = "token-6";
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            RunEnvironment.Environment = new RunEnvironmentDto { TcpIpAddress = "127.0.0.1", TcpPort = ((IPEndPoint)server.LocalEndpoint).Port };
            var service = new SocketService(ServiceUnity.EventAggregator, ServiceUnity.ConfigurationService, ServiceUnity.LocalContextService);
            ServiceUnity.StaffSessionService = service;
            // Subscribers that fail, as a screen's may: the first Connected (receiving dispatcher)
            // and TabooWords (sending dispatcher).
            int connected = 0;
            // Throws only on its first call: the count reaches 1 once, so the second Connected
            // package runs to the end and brings the count to 2.
            Action onConnected = () => { if (Interlocked.Increment(ref connected) == 1) throw new InvalidOperationException(); };
            Action<TabooWordsEventArgs> onTabooWords = e => throw new InvalidOperationException();
            var connectedToken = ServiceUnity.EventAggregator.GetEvent<ConnectedEvent>().Subscribe(onConnected);
            var tabooWordsToken = ServiceUnity.EventAggregator.GetEvent<TabooWordsEvent>().Subscribe(onTabooWords);
            try
            {
                service.StartReceiverMessageQueueProcess();
                service.Connect();
                using (var peer = server.AcceptTcpClient())
                {
                    var stream = peer.GetStream();
                    // Both failing subscribers are reached before the challenge, so its answer
                    // shows processing carried on after each throw.
                    CoreTestHost.WriteFrame(stream, new SocketPackage { MessageType = MessageType.Connected, Content = "{}" });
                    CoreTestHost.WriteFrame(stream, new SocketPackage { MessageType = MessageType.Connected, Content = "{}" });
                    var tabooWords = new SocketPackage();
                    tabooWords.SetContent(new TabooWordsMessage());
                    CoreTestHost.WriteFrame(stream, tabooWords);
                    CoreTestHost.WriteFrame(stream, Challenge(1234, 42, false));

                    Assert.Equal(8144, ReadAnswer(stream).Content.RandomNumberResult);
                    // The count is polled with WaitUntil rather than read once, as the answer
                    // gives no sign that the second Connected handler has finished.
                    Assert.True(CoreTestHost.WaitUntil(() => connected >= 2));
                }
            }
            finally
            {
                // The aggregator is shared, so the throwing subscribers are removed before other
                // tests publish these events.
                ServiceUnity.EventAggregator.GetEvent<ConnectedEvent>().Unsubscribe(connectedToken);
                ServiceUnity.EventAggregator.GetEvent<TabooWordsEvent>().Unsubscribe(tabooWordsToken);
                CoreTestHost.StopSocketService(service);
                server.Stop();
            }
        }

        /// <summary>
        /// SetContent fills Content from the message; the encrypted case replaces it with Crypt's
        /// output and sets Encrypted, which tells the service to decrypt it.
        /// </summary>
        private static SocketPackage Challenge(int number, long sentTime, bool encrypted)
        {
            var message = new RandomNumberMessage();
            message.Content.RandomNumber = number;
            message.Content.RandomNumberSentTime = sentTime;
            var package = new SocketPackage();
            package.SetContent(message);
            if (encrypted)
            {
                package.Content = CoreTestHost.Crypt(package.Content, true);
                package.Encrypted = true;
            }
            return package;
        }

        /// <summary>Reads frames until an answer comes.</summary>
        private static RandomNumberResultMessage ReadAnswer(NetworkStream stream)
        {
            while (true)
            {
                var package = CoreTestHost.ReadFrame(stream);
                // Frames of any other type the service sends are read and dropped; the loop
                // returns at the first answer.
                if (package.MessageType == MessageType.RandomNumberResult)
                {
                    // Answers are expected encrypted even when the challenge was plain, and Crypt
                    // with false decrypts them.
                    Assert.True(package.Encrypted);
                    return JsonConvert.DeserializeObject<RandomNumberResultMessage>(CoreTestHost.Crypt(package.Content, false));
                }
            }
        }
    }
}
