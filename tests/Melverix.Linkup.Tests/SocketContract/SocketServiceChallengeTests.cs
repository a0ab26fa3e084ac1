using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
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
            CoreTestHost.EnsureStarted();
            ServiceUnity.LocalContextService.Site = new Site { Id = Guid.NewGuid() };
            ServiceUnity.LocalContextService.Token = "token-5";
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
                using (var peer = server.AcceptTcpClient())
                {
                    var stream = peer.GetStream();
                    Write(stream, Challenge(1234, 42, true));
                    Write(stream, Challenge(99, 43, false));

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
                CoreTestHost.StopSocketService(service);
                server.Stop();
            }
        }

        private static SocketPackage Challenge(int number, long sentTime, bool encrypted)
        {
            var message = new RandomNumberMessage();
            message.Content.RandomNumber = number;
            message.Content.RandomNumberSentTime = sentTime;
            var package = new SocketPackage();
            package.SetContent(message);
            if (encrypted)
            {
                package.Content = Crypt(package.Content, true);
                package.Encrypted = true;
            }
            return package;
        }

        private static void Write(NetworkStream stream, SocketPackage package)
        {
            var bytes = SocketPackageConverter.GetBytes(package);
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Reads frames as SocketService's length resolver does until an answer comes.</summary>
        private static RandomNumberResultMessage ReadAnswer(NetworkStream stream)
        {
            stream.ReadTimeout = 5000;
            while (true)
            {
                var head = ReadExactly(stream, 4);
                var result = SocketPackageConverter.FromBytes(head.Concat(ReadExactly(stream, BitConverter.ToInt16(head, 2))).ToArray());
                Assert.True(result.Successful);
                var package = result.SocketPackage;
                if (package.MessageType == MessageType.RandomNumberResult)
                {
                    Assert.True(package.Encrypted);
                    return JsonConvert.DeserializeObject<RandomNumberResultMessage>(Crypt(package.Content, false));
                }
            }
        }

        private static byte[] ReadExactly(NetworkStream stream, int length)
        {
            var buffer = new byte[length];
            int read = 0;
            while (read < length)
            {
                int n = stream.Read(buffer, read, length - read);
                Assert.True(n > 0);
                read += n;
            }
            return buffer;
        }

        /// <summary>The services' content cipher: AES-256-CBC, all-zero key and IV, UTF-8, Base64.</summary>
        private static string Crypt(string text, bool encrypt)
        {
            using (var aes = new RijndaelManaged { Key = new byte[32], IV = new byte[16] })
            {
                var input = encrypt ? Encoding.UTF8.GetBytes(text) : Convert.FromBase64String(text);
                var transform = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor();
                var output = transform.TransformFinalBlock(input, 0, input.Length);
                // The services write the text with a UTF-8 preamble; a StreamReader drops it as theirs does.
                return encrypt ? Convert.ToBase64String(output) : new StreamReader(new MemoryStream(output), Encoding.UTF8).ReadToEnd();
            }
        }
    }
}
