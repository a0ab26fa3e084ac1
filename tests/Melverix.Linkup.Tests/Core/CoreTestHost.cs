using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using AutoMapper;
using CommonServiceLocator;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Service;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract;
using Newtonsoft.Json;
using Prism.Events;
using Prism.Ioc;
using Prism.Unity;
using Xunit;

namespace Melverix.Linkup.Tests
{
    /// <summary>
    /// Sets up, once per test run, what the Shell's App does before Core's services run (the
    /// "Application" config section that ConfigurationService reads is in this project's App.config,
    /// there before anything reads the config file): App's JSON defaults, a Unity
    /// container behind ServiceLocator.Current (ServiceUnity reaches every service through it), and
    /// the services registered in App.RegisterTypes' order that the Core tests use. Other tests
    /// may register more on <see cref="Container"/> before ServiceUnity first reads them. ServiceUnity
    /// caches what it resolves for the whole run, so tests that use it share the
    /// <see cref="CoreCollection"/> collection and run one at a time.
    /// </summary>
    public static class CoreTestHost
    {
        public const string Collection = "Core services";

        private static readonly object gate = new object();
        private static UnityContainerExtension container;

        public static IContainerExtension Container
        {
            get { EnsureStarted(); return container; }
        }

        public static void EnsureStarted()
        {
            lock (gate)
            {
                if (container != null)
                {
                    return;
                }
                // As App's constructor sets them.
                var setting = new JsonSerializerSettings();
                JsonConvert.DefaultSettings = () =>
                {
                    setting.DateFormatHandling = DateFormatHandling.MicrosoftDateFormat;
                    setting.DateFormatString = "yyyy-MM-dd HH:mm:ss.fff";
                    setting.ContractResolver = new Newtonsoft.Json.Serialization.CamelCasePropertyNamesContractResolver();
                    return setting;
                };
                var c = new UnityContainerExtension();
                c.RegisterInstance<IContainerExtension>(c);
                c.RegisterInstance<IServiceLocator>(new UnityServiceLocatorAdapter(c.Instance));
                c.RegisterSingleton(typeof(IEventAggregator), typeof(EventAggregator));
                ServiceLocator.SetLocatorProvider(() => c.Resolve<IServiceLocator>());
                // The Shell's LinkupMappingProfile is in the Shell; the login needs only the first map
                // of it, the session handlers (Session tests) the other two.
                c.RegisterInstance<IMapper>(new MapperConfiguration(cfg =>
                {
                    cfg.CreateMap<SiteOutDto, Site>();
                    cfg.CreateMap<Melverix.Linkup.ApiContract.SessionContextDto, SessionContext>().ForMember(d => d.StaffContextList, o => o.Ignore());
                    cfg.CreateMap<Melverix.Linkup.ApiContract.DialogMessageInSessionContextDto, DialogMessage>();
                }).CreateMapper());
                c.RegisterInstance(c.Resolve<ConfigurationService>());
                c.RegisterInstance(c.Resolve<ApiRequestService>());
                c.RegisterInstance(c.Resolve<LocalContextService>());
                container = c;
            }
        }

        /// <summary>
        /// SocketService.Stop without the one path Mono cannot run: the disconnect handler that
        /// closing the socket raises reads EnvironmentService.ShellView, an IShellView, whose
        /// SetOwner takes a WPF Window (PresentationFramework is not on Mono; the Shell sets it).
        /// The handler is detached from the client before Stop closes the socket.
        /// </summary>
        public static void StopSocketService(SocketService service)
        {
            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            object client = typeof(SocketService).GetField("_client", flags).GetValue(service);
            if (client != null)
            {
                var handler = Delegate.CreateDelegate(typeof(EventHandler), service, typeof(SocketService).GetMethod("_client_Disconnected", flags));
                client.GetType().GetEvent("Disconnected").RemoveEventHandler(client, handler);
            }
            service.Stop();
        }

        /// <summary>
        /// HttpSessionService.Stop, then waits for its receive thread to end. Stop only sets a flag
        /// the thread reads before its 500 ms sleep, so the thread may post once more, to the API
        /// address the next test sets, and hand that test's packages to this stopped dispatcher.
        /// </summary>
        public static void StopHttpSessionService(HttpSessionService service)
        {
            service.Stop();
            ((Thread)typeof(HttpSessionService).GetField("_receiverProcessThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(service))?.Join();
        }

        /// <summary>Polls until the condition holds or five seconds pass.</summary>
        public static bool WaitUntil(Func<bool> condition)
        {
            var end = DateTime.Now.AddSeconds(5);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>The services' content cipher: AES-256-CBC, all-zero key and IV, UTF-8, Base64.</summary>
        public static string Crypt(string text, bool encrypt)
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

        /// <summary>Sends a package framed as SocketService's peer frames it.</summary>
        public static void WriteFrame(NetworkStream stream, SocketPackage package)
        {
            var bytes = SocketPackageConverter.GetBytes(package);
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Reads one frame as SocketService's length resolver does.</summary>
        public static SocketPackage ReadFrame(NetworkStream stream)
        {
            stream.ReadTimeout = 5000;
            var head = ReadExactly(stream, 4);
            var result = SocketPackageConverter.FromBytes(head.Concat(ReadExactly(stream, BitConverter.ToInt16(head, 2))).ToArray());
            Assert.True(result.Successful);
            return result.SocketPackage;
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

        /// <summary>
        /// Runs the callback in a new AppDomain whose config file is the one given, as it is for the
        /// Shell (ConfigurationManager reads a file once per AppDomain, and Mono does not refresh a
        /// section once read), and returns what it stored under the keys.
        /// </summary>
        public static object[] InConfiguredDomain(string configFile, CrossAppDomainDelegate callback, params string[] keys)
        {
            var domain = AppDomain.CreateDomain("config", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = configFile });
            try
            {
                domain.DoCallBack(callback);
                return keys.Select(domain.GetData).ToArray();
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }
    }

    /// <summary>xunit makes this fixture once, before the collection's first test: it starts the host.</summary>
    [CollectionDefinition(CoreTestHost.Collection)]
    public class CoreCollection : ICollectionFixture<CoreCollection>
    {
        public CoreCollection()
        {
            CoreTestHost.EnsureStarted();
        }
    }
}
