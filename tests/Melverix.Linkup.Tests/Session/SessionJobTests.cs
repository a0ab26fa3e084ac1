/*
 * Exercises the Session module's chat and auto-accept jobs through Core's services, with no
 * Session UI involved. The constructor registers the session, staff, customer and skill-group
 * services once as single shared instances and publishes RegisterTypesDoneEvent. It then seeds the
 * local context with a fresh site and this test's staff. Receiving tests run HttpSessionService
 * against a LoopbackApi that hands out prepared packages, then wait for the resulting context
 * changes or Prism events. The sending test reads the unstarted SocketService's private send
 * queue, and the accept test reads the requests the loopback recorded. Handlers are kept alive
 * with GC.KeepAlive because Prism holds subscriptions by weak reference by default.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.SocketContract;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Prism.Ioc;
using Xunit;

namespace Melverix.Linkup.Tests.Session
{
    /// <summary>
    /// The chat and auto-accept jobs of the Session module, through Core's services registered as
    /// the Shell's App.RegisterTypes registers them.
    /// </summary>
    [Collection(CoreTestHost.Collection)]
    public class SessionJobTests
    {
        /// <summary>
        /// Each test instance gets a staff member with a new id; the constructor makes it the local
        /// staff, so outgoing messages are expected to carry this id.
        /// </summary>
        private readonly StaffContext staff = new StaffContext { Staff = new Staff { Id = Guid.NewGuid() } };

        public SessionJobTests()
        {
            var c = CoreTestHost.Container;
            // The container is shared across test instances, so the guard makes registration and
            // the event happen only once. Resolving and then registering each instance makes it a
            // single object that every later Resolve returns.
            if (!c.IsRegistered<SessionContextService>())
            {
                c.RegisterInstance(c.Resolve<SessionContextService>());
                c.RegisterInstance(c.Resolve<StaffContextService>());
                c.RegisterInstance(c.Resolve<CustomerContextService>());
                c.RegisterInstance(c.Resolve<SkillGroupService>());
                ServiceUnity.EventAggregator.GetEvent<RegisterTypesDoneEvent>().Publish();
            }
            var local = ServiceUnity.LocalContextService;
            local.Site = new Site { Id = Guid.NewGuid() };
            local.StaffContext = staff;
            local.StaffId = staff.Staff.Id;
        }

        [Fact]
        public void SendingTextToTheActiveSessionQueuesADialogMessagePackage()
        {
            // The service is built directly and is never connected or started here, and the test
            // reads the package back from its send queue.
            var service = new SocketService(ServiceUnity.EventAggregator, ServiceUnity.ConfigurationService, ServiceUnity.LocalContextService);
            ServiceUnity.StaffSessionService = service;
            var session = new SessionContext { Id = Guid.NewGuid() };
            try
            {
                // What DialogView sends for untranslated text.
                ServiceUnity.SessionService.SendDialogMessage(session, "hello", "en-US", false, null, null);

                // Reads the private field by name, so renaming _sendingMessageQueue breaks this
                // test; TryPeek leaves the package in place.
                var queue = (ConcurrentQueue<SocketPackage>)typeof(SocketService).GetField("_sendingMessageQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(service);
                Assert.True(queue.TryPeek(out var package));
                Assert.Equal(MessageType.DialogMessage, package.MessageType);
                Assert.Equal(staff.Staff.Id, package.StaffId);
                // Package content is encrypted, so it is decrypted with CoreTestHost.Crypt before
                // the JSON is parsed.
                var message = JObject.Parse(CoreTestHost.Crypt(package.Content, false))["content"]["dialogMessage"];
                Assert.Equal("hello", (string)message["content"]);
                Assert.Equal(session.Id, (Guid)message["sessionId"]);
                Assert.Equal(staff.Staff.Id, (Guid)message["staffId"]);
                Assert.Equal((int)EnumDialogType.Normal, (int)message["type"]);
            }
            finally
            {
                CoreTestHost.StopSocketService(service);
            }
        }

        [Fact]
        public void AReceivedDialogMessageJoinsItsSessionAndIsPublishedForTheChatScreen()
        {
            var created = SessionCreatedPackage(out Guid sessionId, out Guid customerId);
            var received = new DialogMessageMessage { SentTime = 1 };
            received.Content.DialogMessage = new DialogMessageInSessionContextDto { Id = Guid.NewGuid(), SessionId = sessionId, Content = "hi", CustomerId = customerId };
            var queue = new ConcurrentQueue<HttpPackage>(new[] { created });
            var loaded = new ManualResetEventSlim();
            // Polls first drain the SessionCreated package. Once loaded is set, one poll returns
            // the dialog message and clears received so it is sent only once. Every other poll
            // gets an empty list.
            Func<LoopbackRequest, string> respond = r =>
            {
                var list = new List<HttpPackage>();
                if (queue.TryDequeue(out var p)) list.Add(p);
                else if (loaded.IsSet && received != null) { list.Add(Package(received, MessageType.DialogMessageReceived)); received = null; }
                return JsonConvert.SerializeObject(new NormalResult<HttpSessionPostMessageResult> { Data = new HttpSessionPostMessageResult { PackageList = list } });
            };
            DialogMessagePushedEventArgs pushed = null;
            Action<DialogMessagePushedEventArgs> onPushed = e => pushed = e;
            ServiceUnity.EventAggregator.GetEvent<DialogMessagePushedEvent>().Subscribe(onPushed);
            ReceiveOverHttp(respond, () =>
            {
                SessionContext session = null;
                // The SessionCreated package from the first poll has to be processed before the
                // session can be found here.
                Assert.True(CoreTestHost.WaitUntil(() => (session = ServiceUnity.SessionService.GetSessionContext(sessionId)) != null));
                // Live messages are taken once the session's transcript has loaded.
                session.DialogMessageLoadedSuccessful = true;
                loaded.Set();

                Assert.True(CoreTestHost.WaitUntil(() => pushed != null));
                Assert.Same(session, pushed.SessionContext);
                Assert.Equal("hi", pushed.Message.Content);
                // Besides the event, the received message's id is expected to be added to the
                // session's DialogMessageList.
                Assert.True(session.DialogMessageList.Contains(pushed.Message.Id));
            });
            GC.KeepAlive(onPushed);
        }

        /// <summary>
        /// The session tree's nodes (015) derive from WPF types, which Mono cannot load; they drop a
        /// session's node on SessionDestroyedEvent, so this checks that event for the removed session.
        /// </summary>
        [Fact]
        public void AReceivedSessionRemovedTakesTheSessionOffAndTellsTheSessionTree()
        {
            var created = SessionCreatedPackage(out Guid sessionId, out Guid customerId);
            var removed = new SessionRemovedMessage();
            removed.Content.SessionId = sessionId;
            removed.Content.CustomerId = customerId;
            // The session is created on the first poll and removed on a later one, so it exists
            // before the removal arrives.
            var respond = OnePerPoll(created, Package(removed, MessageType.SessionRemoved));
            SessionContext shown = null;
            // Keeps only the context created for this session and ignores events for others; the
            // Assert.Same below then shows the destroyed event carries that same object.
            Action<SessionCreatedEventArgs> onCreated = e => shown = e.SessionContext.Id == sessionId ? e.SessionContext : shown;
            SessionDestroyedEventArgs destroyed = null;
            Action<SessionDestroyedEventArgs> onDestroyed = e => destroyed = e;
            ServiceUnity.EventAggregator.GetEvent<SessionCreatedEvent>().Subscribe(onCreated);
            ServiceUnity.EventAggregator.GetEvent<SessionDestroyedEvent>().Subscribe(onDestroyed);
            ReceiveOverHttp(respond, () =>
            {
                Assert.True(CoreTestHost.WaitUntil(() => destroyed != null));
                Assert.NotNull(shown);
                Assert.Same(shown, destroyed.SessionContext);
                // After removal the session service no longer returns the session.
                Assert.Null(ServiceUnity.SessionService.GetSessionContext(sessionId));
            });
            GC.KeepAlive(onCreated);
            GC.KeepAlive(onDestroyed);
        }

        /// <summary>
        /// A staff member or customer who goes offline keeps their status, and the lists still show
        /// them offline.
        /// </summary>
        [Fact]
        public void GoingOfflineWithAnUnchangedStatusClearsTheOnlineFlag()
        {
            // Both contexts start online and Idle, and the status messages below repeat Idle, so
            // only the online flag is expected to change.
            var colleague = new StaffContext { Staff = new Staff { Id = Guid.NewGuid() }, Online = true, Status = EnumStaffOnlineStatus.Idle };
            ServiceUnity.StaffContext.AddStaffContext(colleague);
            var customer = new CustomerContext { Customer = new Customer { Id = Guid.NewGuid() }, Online = true, Status = EnumCustomerOnlineStatus.Idle };
            ServiceUnity.CustomerContext.AddCustomerContext(customer);
            var staffOffline = new StaffStatusChangedMessage { SentTime = 1 };
            staffOffline.Content.StaffId = colleague.Staff.Id;
            staffOffline.Content.Status = EnumStaffOnlineStatus.Idle;
            var customerOffline = new CustomerStatusChangedMessage { SentTime = 1 };
            customerOffline.Content.CustomerId = customer.CustomerId;
            customerOffline.Content.Status = EnumCustomerOnlineStatus.Idle;
            var respond = OnePerPoll(Package(staffOffline, MessageType.StaffStatusChanged), Package(customerOffline, MessageType.CustomerStatusChanged));
            // Both messages arrive on separate polls; the wait ends once both online flags have
            // cleared.
            ReceiveOverHttp(respond, () => Assert.True(CoreTestHost.WaitUntil(() => !colleague.Online && !customer.Online)));
        }

        /// <summary>
        /// Skipped: SessionModule itself. Mono cannot load the type (its fields are WPF views,
        /// PresentationFramework is not on Mono), so its SessionStatusChangedEvent handler cannot run
        /// here. This runs the rule's Core part for the event's session: Waiting, outside the fake
        /// queue, assigned to the staff (IsAssignTo), auto-accept on, then the accept call it makes.
        /// </summary>
        [Fact]
        public void AWaitingSessionAssignedToTheStaffIsAcceptedOnTheServer()
        {
            // Every request is answered with a bare successful result, which is all the accept
            // call needs here.
            using (var api = new LoopbackApi(r => "{\"successful\":true}"))
            {
                ServiceUnity.ConfigurationService.ApiAddress = api.Address;
                var local = ServiceUnity.LocalContextService;
                local.AutoAcceptSession = true;
                var session = new SessionContext { Id = Guid.NewGuid(), Status = EnumSessionStatus.Waiting };
                // Confirms each condition of the module's auto-accept rule holds for this session,
                // so the call below is the one that rule would make.
                Assert.True(session.Status == EnumSessionStatus.Waiting && !session.InFakeCustomerWaitingQueue && local.AutoAcceptSession && session.IsAssignTo(local.StaffContext));

                ServiceUnity.SessionService.AcceptWatingSession(session);

                // The accept call is expected to reach the server before it returns, so its
                // request is already recorded.
                Assert.True(api.Requests.TryDequeue(out var request));
                // The endpoint is a hidden string: the stand-in gives its index.
                Assert.Equal("/api/5734", request.Path);
                // The accepted session's id travels in the request body.
                Assert.Equal(session.Id, (Guid)JObject.Parse(request.Body)["sessionId"]);
            }
        }

        /// <summary>A SessionCreated package for a new session of a new online customer.</summary>
        private static HttpPackage SessionCreatedPackage(out Guid sessionId, out Guid customerId)
        {
            // Online: CustomerContextService's 10 s sweep drops offline customers with no status time, and their sessions.
            var customer = new CustomerContext { Customer = new Customer { Id = Guid.NewGuid() }, Online = true };
            // The customer is added before the package is built, so the session's CustomerId
            // refers to a known, online customer.
            ServiceUnity.CustomerContext.AddCustomerContext(customer);
            sessionId = Guid.NewGuid();
            customerId = customer.CustomerId;
            var created = new SessionCreatedMessage();
            created.Content.SessionContext = new SessionContextDto { Id = sessionId, CustomerId = customerId, Status = EnumSessionStatus.Normal };
            return Package(created, MessageType.SessionCreated);
        }

        /// <summary>Answers each poll with the next of <c>packages</c>, then with none.</summary>
        private static Func<LoopbackRequest, string> OnePerPoll(params HttpPackage[] packages)
        {
            // The queue is captured by the returned responder and shared across its calls: each
            // poll dequeues at most one package, and once it is empty every reply has an empty
            // PackageList.
            var queue = new ConcurrentQueue<HttpPackage>(packages);
            return r =>
            {
                var list = new List<HttpPackage>();
                if (queue.TryDequeue(out var p)) list.Add(p);
                return JsonConvert.SerializeObject(new NormalResult<HttpSessionPostMessageResult> { Data = new HttpSessionPostMessageResult { PackageList = list } });
            };
        }

        /// <summary>Runs <c>whileRunning</c> while the HTTP session service polls a loopback server that answers with <c>respond</c>.</summary>
        private static void ReceiveOverHttp(Func<LoopbackRequest, string> respond, Action whileRunning)
        {
            // The using block disposes the loopback only after the finally has stopped the
            // service, so polling never outlives the server it posts to.
            using (var api = new LoopbackApi(respond))
            {
                ServiceUnity.ConfigurationService.ApiAddress = api.Address;
                var service = CoreTestHost.Container.Resolve<HttpSessionService>();
                ServiceUnity.StaffSessionService = service;
                service.StartReceiverMessageQueueProcess();
                try
                {
                    whileRunning();
                }
                finally
                {
                    CoreTestHost.StopHttpSessionService(service);
                }
            }
        }

        /// <summary>
        /// MessageType is set after SetContent so the type passed in is the one the package
        /// carries, as with a DialogMessageMessage sent as DialogMessageReceived.
        /// </summary>
        private static HttpPackage Package(MessageBase message, MessageType type)
        {
            var package = new HttpPackage();
            package.SetContent(message);
            package.MessageType = type;
            return package;
        }
    }
}
