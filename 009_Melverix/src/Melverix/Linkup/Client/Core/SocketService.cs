/*
 * Keeps one TCP connection to the server and moves framed SocketPackage messages over it in both
 * directions. Outgoing messages are encrypted and queued. A send thread delivers ordinary packages
 * in order, but holds a package that needs an acknowledgement at the head of the queue until an
 * AckToStaff message covering its serial number is handled, or until the 5-second timer wakes it
 * to resend. Acknowledgements going to the server travel on their own queue and thread, so they
 * don't wait behind a package that is waiting for its own acknowledgement. Incoming frames are
 * parsed, decrypted, acknowledged when asked, and handed to one of two dispatchers. Stop sets the
 * stop flag and then wakes every loop so they can exit.
 */
using FilteredDispatching;
using Newtonsoft.Json;
using PacketDispatching;
using Prism.Events;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.SocketContract;
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// Fields are shared among the constructor's three threads, two timers and the client's
    /// callbacks; the AutoResetEvents are what hand work from one to another.
    /// </summary>
    public class SocketService : IStaffSessionService
    {
        IEventAggregator _eventAggregator;
        ConfigurationService _configurationService;
        Network.QueuedTcpClient _client;
        /// <summary>
        /// Incoming packages whose type this dispatcher reports as supported go here; every other
        /// package falls through to _senderMessageQueue.
        /// </summary>
        FilteredPacketDispatcher _receiverMessageQueue;
        PacketDispatcher _senderMessageQueue;
        LocalContextService _localContextService;
        RijndaelStringCipher _communicationEncryptionService;//消息加密

        /// <summary>
        /// 最近收到的ACK回复的序列号
        /// </summary>
        int _lastReceivedSerialNumberAckToStaffPackage;

        /// <summary>
        /// Serial counter for packages that need an acknowledgement. SendPackageToServer increments
        /// it before stamping a new package, so the first such package gets 1 and a serial of 0
        /// means not yet numbered.
        /// </summary>
        int _lastSentPackageSerialNumber;
        /// <summary>
        /// 收到的需要应答的包的序列号
        /// </summary>
        int _lastReceivedPackageSerialNumber;
        /// <summary>
        /// 最近发出的ACK包的序列号
        /// </summary>
        int _lastSentAckPackageSerialNumber;
        /// <summary>
        /// The four fields below keep the most recent package of each kind only so GetSocketDetail
        /// can report it.
        /// </summary>
        SocketPackage _lastSentAckToServerPackage;
        SocketPackage _lastReceivedSocketPackage;
        SocketPackage _lastSentSocketPackage;
        SocketPackage _lastReceivedSocketPackageAckToStaff;
        /// <summary>
        /// 发送需要应答的包后设置，用于检查发送队列中的包阻塞的时间
        /// </summary>
        DateTime? _beginSendPackageDateTime;
        /// <summary>
        /// 最近一次Socket包时间
        /// </summary>
        DateTime _lastSocketPackageSendedTime = DateTime.Now;
        //消息队列
        ConcurrentQueue<SocketPackage> _sendingMessageQueue;//发送队列
        /// <summary>
        /// Holds only AckToServer packages, so replies to the server bypass the main queue, whose
        /// head may be held waiting for an acknowledgement.
        /// </summary>
        ConcurrentQueue<SocketPackage> _sendingAckMessageQueue;//应答发送队列
        /// <summary>
        /// Acknowledgements from the server, waiting to be handled one at a time by
        /// HandleAckMessage on the dedicated thread.
        /// </summary>
        ConcurrentQueue<AckToStaffMessage> _receivedAckMessageQueue;
        Thread _threadSend;//发送线程
        Thread _threadReceive;
        Thread _threadProcessReceivedAckMessageInThread;//处理ack消息线程
        /// <summary>
        /// Fires every 5 seconds from construction. It releases a send thread that has waited at
        /// least 5 seconds for an acknowledgement, which makes that thread resend the head package.
        /// </summary>
        Timer _traceOrphanPackageTimer;
        /// <summary>
        /// Created in _client_Connected and disposed on disconnect. It sends a heartbeat first
        /// after 10 s, then every 30 s.
        /// </summary>
        Timer _traceOrphanPackageTimeout;
        /// <summary>
        /// Wakes the send thread when a non-ack package is enqueued, or on stop.
        /// </summary>
        AutoResetEvent _sendingWaitEvent;//发送 阻塞事件
        /// <summary>
        /// Releases the send thread while it holds a package needing acknowledgement; set by
        /// HandleAckMessage, the orphan timer and AllMessageQueueSet.
        /// </summary>
        AutoResetEvent _sendAckWaitEvent;//发送应答包 阻塞。
        /// <summary>
        /// Wakes the ack-sending thread when an AckToServer package is queued.
        /// </summary>
        AutoResetEvent _ackWaitEvent;//发送应答包 阻塞
        /// <summary>
        /// Wakes the acknowledgement-handling thread when EnqueueAckMessage queues a message.
        /// </summary>
        AutoResetEvent _ackRecivedEvent;//收到应答包
        /// <summary>
        /// Checked at the top of each worker loop; once true, each loop returns after its next
        /// wake-up.
        /// </summary>
        bool _hasStop;

        /// <summary>
        /// Everything the worker threads touch is created before the threads start, because the
        /// loops read the queues and events at once. The socket itself is created later by Connect.
        /// </summary>
        public SocketService(IEventAggregator eventAggregator, ConfigurationService configurationService,LocalContextService localContextService)
        {
            this._eventAggregator = eventAggregator;
            this._configurationService = configurationService;
            this._localContextService = localContextService;

            byte[] keyBytes = new byte[32];
            byte[] ivBytes = new byte[16];
            _communicationEncryptionService = new RijndaelStringCipher(keyBytes, ivBytes);


            _ackWaitEvent = new AutoResetEvent(false);
            _ackRecivedEvent = new AutoResetEvent(false);
            _sendingWaitEvent = new AutoResetEvent(false);
            _sendAckWaitEvent = new AutoResetEvent(false);

            _receiverMessageQueue = new FilteredPacketDispatcher();
            _senderMessageQueue = new PacketDispatcher();

            InitMessageHandlers();

            _sendingMessageQueue = new ConcurrentQueue<SocketPackage>();
            _sendingAckMessageQueue = new ConcurrentQueue<SocketPackage>();
            _receivedAckMessageQueue = new ConcurrentQueue<AckToStaffMessage>();
            _threadSend = new Thread(ProcessSendPackageMessageQueueInThread);
            _threadSend.Start();
            _traceOrphanPackageTimer = new Timer(TraceOrphanPackageTimerTick, null, 5000, 5000);
            _threadReceive = new Thread(ProcessReceivedMessageQueueInThread);
            _threadReceive.Start();

            _threadProcessReceivedAckMessageInThread = new Thread(ProcessReceivedAckMessageInThread);
            _threadProcessReceivedAckMessageInThread.Start();


        }

        void AllMessageQueueSetTimerTick(object obj)
        {
            AllMessageQueueSet();
        }

        /// <summary>
        /// A stale client (Id differs from the current one) is just closed. For the current one,
        /// handlers are detached before Close so that client's later events stop reaching this
        /// service. The field is then cleared, so PrioritySend and the send loops treat the service
        /// as unconnected, and the error is published.
        /// </summary>
        void Client_ConnectionFailed(object obj, Exception ex)
        {
            Network.QueuedTcpClient client = (Network.QueuedTcpClient)obj;
            if ((_client != null) && (client.Id != _client.Id))
            {
                client.Close();
                return;
            }
            if (_client != null)
            {
                _client.Connected -= _client_Connected;
                _client.Disconnected -= _client_Disconnected;
                _client.MessageReceived -= Client_FullPackageReceived;
                _client.ErrorOccurred -= Client_ConnectionFailed;
                _client.Close();
                _client = null;
            }
            _eventAggregator.GetEvent<SocketErrorEvent>().Publish(new SocketErrorEventArgs(ex));
        }

        /// <summary>
        /// Starts the heartbeat timer and announces the connection only for the current client; a
        /// replaced client that connects is closed instead.
        /// </summary>
        void _client_Connected(object obj, EventArgs e)
        {
            Network.QueuedTcpClient client = (Network.QueuedTcpClient)obj;
            if ((_client != null) && (client.Id != _client.Id))
            {
                client.Close();
                return;
            }
            _traceOrphanPackageTimeout = new Timer(TimeoutTimerTick, null, 10000, 30000);
            _eventAggregator.GetEvent<SocketConnected>().Publish();

        }

        /// <summary>
        /// Unlike the other callbacks, a stale client's disconnect is ignored without closing it.
        /// For the current client, the heartbeat timer is stopped, the client is detached and
        /// dropped, and SocketDisconnected is published unless the shell is closing.
        /// </summary>
        void _client_Disconnected(object obj, EventArgs e)
        {
            Network.QueuedTcpClient client = (Network.QueuedTcpClient)obj;
            if ((_client != null) && (client.Id != _client.Id))
            {
                return;
            }

            if (_traceOrphanPackageTimeout != null)
            {
                _traceOrphanPackageTimeout.Dispose();
            }

            if (_client != null)
            {
                _client.Connected -= _client_Connected;
                _client.Disconnected -= _client_Disconnected;
                _client.MessageReceived -= Client_FullPackageReceived;
                _client.ErrorOccurred -= Client_ConnectionFailed;
                _client.Close();
                _client = null;
            }
            if (ServiceUnity.EnvironmentService.ShellView.IsClosing)
            {
                return;
            }
            _eventAggregator.GetEvent<SocketDisconnected>().Publish();
        }

        /// <summary>
        /// A frame that fails to parse closes the client. A frame that fails to decrypt is dropped
        /// silently and the connection is kept.
        /// </summary>
        void Client_FullPackageReceived(object obj, Messages.MessageArgs e)
        {
            Network.QueuedTcpClient client = (Network.QueuedTcpClient)obj;
            if ((_client != null) && (client.Id != _client.Id))
            {
                client.Close();
                return;
            }

            SocketPackageConverterFromBytesResult parseResult = SocketPackageConverter.FromBytes(e.Data);
            if (!parseResult.Successful)
            {
                client.Close();
                return;
            }
            SocketPackage socketPackage = parseResult.SocketPackage;

            if (socketPackage.Encrypted)
            {
                try
                {
                    socketPackage.Content = _communicationEncryptionService.Decrypt(socketPackage.Content);
                    socketPackage.Encrypted = false;
                }
                catch
                {
                    //解密失败，丢弃消息
                    return;
                }
            }

            if (AppConfigUnity.Diagnosis)
            {
                _eventAggregator.GetEvent<SocketMessageReceivedEvent>().Publish(new SocketMessageReceivedEventArgs(socketPackage));
            }

            // Kept only so GetSocketDetail can report it.
            if (socketPackage.MessageType == MessageType.AckToStaff)
            {
                _lastReceivedSocketPackageAckToStaff = socketPackage;
            }

            // The acknowledgement is queued through Send before the package is dispatched, so the
            // reply doesn't wait on handler work. For example, an incoming package with serial 42
            // produces an AckToServerMessage carrying 42. If Site is null, Send drops it and no
            // acknowledgement goes out.
            if (socketPackage.NeedAck)
            {
                _lastReceivedSocketPackage = socketPackage;
                _lastReceivedPackageSerialNumber = socketPackage.SerialNumber;
                AckToServerMessage ack = new AckToServerMessage();
                ack.Content.SerialNumber = socketPackage.SerialNumber;
                Send(ack);
                _lastSentAckPackageSerialNumber = ack.Content.SerialNumber;
            }

            // Each package reaches exactly one of the two dispatchers.
            if (_receiverMessageQueue.SupportsMessageType(socketPackage.MessageType))
            {
                _receiverMessageQueue.Handle(socketPackage);
            }
            else
            {
                _senderMessageQueue.Handle(socketPackage);
            }
        }


        void InitMessageHandlers()
        {
        }

        /// <summary>
        /// Builds a diagnostic snapshot. Counters and queue lengths are read one by one while other
        /// threads run, so they need not agree with each other.
        /// </summary>
        public ClientSocketDetail GetSocketDetail()
        {
            ClientSocketDetail detail = new ClientSocketDetail()
            {
                LastReceivedAckToStaffPackageSerialNumber = _lastReceivedSerialNumberAckToStaffPackage,
                LastSentPackageSerialNumber = _lastSentPackageSerialNumber,
                LastReceivedPackageSerialNumber = _lastReceivedPackageSerialNumber,
                LastSentAckToServerPackageSerialNumber = _lastSentAckPackageSerialNumber,

                SendingMessageQueueCount = _sendingMessageQueue.Count,
                ReceivedMessageQueueCount = _receiverMessageQueue.PendingCount(),
                SendingAckMessageQueueCount = _sendingAckMessageQueue.Count,
                ReceivedAckMessageQueueCount = _receivedAckMessageQueue.Count,
            };
            // Each last-package field is copied to a local before the null check, so a concurrent
            // write cannot null it between the check and serialization.
            SocketPackage package = _lastReceivedSocketPackage;
            if (package != null)
            {
                detail.LastReceivedSocketPackage = JsonConvert.SerializeObject(package);
            }
            package = _lastReceivedSocketPackageAckToStaff;
            if (package != null)
            {
                detail.LastReceivedAckToStaffPackage = JsonConvert.SerializeObject(package);
            }
            package = _lastSentSocketPackage;
            if (package != null)
            {
                detail.LastSentSocketPackage = JsonConvert.SerializeObject(package);
            }
            package = _lastSentAckToServerPackage;
            if (package != null)
            {
                detail.LastSentAckToServerPackage = JsonConvert.SerializeObject(package);
            }

            return detail;
        }

        /// <summary>
        /// Does nothing while the current client is still connecting. Otherwise it replaces _client
        /// with a new one without closing or detaching the old one; the handlers then tell the old
        /// client's callbacks apart by comparing Id.
        /// </summary>
        public void Connect()
        {
            if ((_client != null) && _client.IsConnecting)
            {
                return;
            }
            String host = RunEnvironment.Environment.TcpIpAddress;
            if (host == "localhost")
            {
                host = "127.00.0.1";
            }
            _client = new Network.QueuedTcpClient();
            // A fixed-size header is read first. The total frame length is the Int16 that
            // BitConverter reads at bytes 2–3 of it: on a little-endian machine, bytes 0x10 0x00
            // there give 16.
            _client.BufferSize = SocketPackageConverter.HeadLength;
            _client.LengthResolver = headBuffer => BitConverter.ToInt16(headBuffer, 2);

            _client.Connected += _client_Connected;
            _client.Disconnected += _client_Disconnected;
            _client.MessageReceived += Client_FullPackageReceived;
            _client.ErrorOccurred += Client_ConnectionFailed;

            // A failure to start connecting is published as SocketErrorEvent rather than thrown;
            // _client stays set with its handlers attached.
            try
            {
                _client.Connect(host, RunEnvironment.Environment.TcpPort);
            }
            catch (Exception ex)
            {
                _eventAggregator.GetEvent<SocketErrorEvent>().Publish(new SocketErrorEventArgs(ex));
            }

        }

        /// <summary>
        /// Sends the staff id and token at once through ServiceUnity.SocketService.PrioritySend,
        /// skipping the send queues, and returns whether the write succeeded.
        /// </summary>
        public SocketClientSendImmediatelyResult SendConnectMessage()
        {
            ConnectMessage connectMessage = new ConnectMessage();
            connectMessage.Content.StaffId = _localContextService.StaffId;
            connectMessage.Content.Token = _localContextService.Token;
            return ServiceUnity.SocketService.PrioritySend(connectMessage);
        }

        /// <summary>
        /// Same as SendConnectMessage but with a RecoverConnectionMessage, and the send result is
        /// discarded.
        /// </summary>
        public void SendRecoverConnectionMessage()
        {
            RecoverConnectionMessage recoverConnectionMessage = new RecoverConnectionMessage();
            recoverConnectionMessage.Content.StaffId = _localContextService.StaffId;
            recoverConnectionMessage.Content.Token = _localContextService.Token;
            ServiceUnity.SocketService.PrioritySend(recoverConnectionMessage);
        }

        public void StartReceiverMessageQueueProcess()
        {
            _receiverMessageQueue.BeginDispatching();
            _senderMessageQueue.StartDispatching();
        }


        /// <summary>
        /// The flag is set before the events are signaled, so every woken loop sees it and returns
        /// instead of waiting again.
        /// </summary>
        public void Stop()
        {
            _hasStop = true;
            AllMessageQueueSet();
            _receiverMessageQueue.EndDispatching();
            _senderMessageQueue.StopDispatching();
            Close();
        }

        /// <summary>
        /// Closes the socket but keeps the handlers and the _client reference. Cleanup then happens
        /// in the Disconnected or ErrorOccurred handler, if the client raises one.
        /// </summary>
        public void Close()
        {
            if (_client != null)
            {
                _client.Close();
            }
        }

        /// <summary>
        /// Writes one message at once with SendPriority, outside this service's send queues, so it
        /// gets no serial number, is not retried and is not held for an acknowledgement. Fails
        /// without sending when there is no client or no Site. Exceptions are logged, published and
        /// returned in the result rather than thrown.
        /// </summary>
        public SocketClientSendImmediatelyResult PrioritySend(MessageBase msg)
        {
            SocketClientSendImmediatelyResult result = new SocketClientSendImmediatelyResult();
            if ((_client == null) || (_localContextService.Site == null))
            {
                result.Successful = false;
                return result;
            }
            SocketPackage package = new SocketPackage();
            package.SiteId = _localContextService.Site.Id;
            package.StaffId = _localContextService.StaffId;
            package.SetContent(msg);

            package.Content = _communicationEncryptionService.Encrypt(package.Content);
            package.Encrypted = true;
            try
            {
                _client.SendPriority(SocketPackageConverter.GetBytes(package));
                _eventAggregator.GetEvent<SocketMessageSentEvent>().Publish(new SocketMessageSentEventArgs(package));
                result.Successful = true;
                return result;
            }
            catch (Exception ex)
            {
                RunEnvironment.CreateClientException(ex);
                _eventAggregator.GetEvent<SocketErrorEvent>().Publish(new SocketErrorEventArgs(ex));
                result.Successful = false;
                result.Exception = ex;
                return result;
            }
        }

        /// <summary>
        /// Sends an already built package as it is. Unlike the MessageBase overload, it sets no
        /// site, staff or encryption, so the caller must have done so.
        /// </summary>
        public SocketClientSendImmediatelyResult PrioritySend(SocketPackage socketPackage)
        {
            SocketClientSendImmediatelyResult result = new SocketClientSendImmediatelyResult();
            if ((_client == null) || (_localContextService.Site == null))
            {
                result.Successful = false;
                return result;
            }
            try
            {
                _client.SendPriority(SocketPackageConverter.GetBytes(socketPackage));
                _eventAggregator.GetEvent<SocketMessageSentEvent>().Publish(new SocketMessageSentEventArgs(socketPackage));
                result.Successful = true;
                return result;
            }
            catch (Exception ex)
            {
                RunEnvironment.CreateClientException(ex);
                _eventAggregator.GetEvent<SocketErrorEvent>().Publish(new SocketErrorEventArgs(ex));
                result.Successful = false;
                result.Exception = ex;
                return result;
            }
        }

        /// <summary>
        /// Returns without queuing when there is no Site. Unlike PrioritySend it needs no client,
        /// since the send loops hold packages until one is connected.
        /// </summary>
        public void Send(MessageBase msg)
        {
            if (_localContextService.Site == null)
            {
                return;
            }
            SocketPackage package = new SocketPackage();
            package.SiteId = _localContextService.Site.Id;
            package.StaffId = _localContextService.StaffId;
            package.SetContent(msg);

            package.Content = _communicationEncryptionService.Encrypt(package.Content);
            package.Encrypted = true;

            try
            {
                // A package too long for the frame's Int16 length would stay first in the queue and
                // block every later one.
                SocketPackageConverter.GetBytes(package);
            }
            catch (ArgumentException ex)
            {
                RunEnvironment.CreateClientException(ex);
                return;
            }

            // The bytes serialized above are discarded; the package is serialized again each time
            // SendPackageToServer writes it.
            EnqueuePackage(package);
        }

        /// <summary>
        /// Routes by message type: AckToServer packages go to the ack queue and wake that thread,
        /// and everything else goes to the main queue. Null is ignored.
        /// </summary>
        internal void EnqueuePackage(SocketPackage socketPackage)
        {
            if (socketPackage == null)
            {
                return;
            }

            if (socketPackage.MessageType == MessageType.AckToServer)
            {
                _sendingAckMessageQueue.Enqueue(socketPackage);
                _ackWaitEvent.Set();
                return;
            }

            _sendingMessageQueue.Enqueue(socketPackage);
            _sendingWaitEvent.Set();
        }

        /// <summary>
        /// Stop-and-wait sender for the main queue. A package without NeedAck is dequeued right
        /// after it is written. A NeedAck package stays at the head while the thread waits; on
        /// waking it peeks again, and if the same package is still there it is written again. For
        /// example, serial 7 is sent at t=0 with no ack; the timer's first tick after 5 s have
        /// passed (between 5 and 10 s) wakes the thread, which resends 7.
        /// </summary>
        void ProcessSendPackageMessageQueueInThread()
        {
            try
            {
                while (true)
                {
                    if (_hasStop)
                    {
                        return;
                    }
                    // Cleared on each pass, so the orphan timer acts only while the thread waits
                    // for an acknowledgement.
                    _beginSendPackageDateTime = null;
                    if (_sendingMessageQueue.Count == 0)
                    {
                        _sendingWaitEvent.WaitOne();
                    }
                    else
                    {
                        // Packages stay queued while disconnected. The loop sleeps until the next
                        // enqueue or AllMessageQueueSet, not until the connection comes up.
                        if ((_client == null) || (!_client.IsConnected))
                        {
                            _sendingWaitEvent.WaitOne();
                        }
                        else
                        {
                            SocketPackage package = null;
                            if (_sendingMessageQueue.TryPeek(out package))
                            {
                                SendPackageToServer(package);
                                if (!package.NeedAck)
                                {
                                    _sendingMessageQueue.TryDequeue(out package);
                                }
                                else
                                {
                                    _beginSendPackageDateTime = DateTime.Now;
                                    _sendAckWaitEvent.WaitOne();
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                _eventAggregator.GetEvent<ThreadErrorEvent>().Publish(new ThreadErrorEventArgs(ex));
            }
        }

        /// <summary>
        /// Drains _sendingAckMessageQueue: each AckToServer package is dequeued and written once,
        /// with no wait for any reply.
        /// </summary>
        void ProcessReceivedMessageQueueInThread()
        {
            try
            {
                while (true)
                {
                    if (_hasStop)
                    {
                        return;
                    }

                    if (_sendingAckMessageQueue.Count == 0)
                    {
                        _ackWaitEvent.WaitOne();
                    }
                    else
                    {
                        if ((_client == null) || (!_client.IsConnected))
                        {
                            _ackWaitEvent.WaitOne();
                        }
                        else
                        {
                            SocketPackage package;
                            if (_sendingAckMessageQueue.TryDequeue(out package))
                            {
                                SendPackageToServer(package);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _eventAggregator.GetEvent<ThreadErrorEvent>().Publish(new ThreadErrorEventArgs(ex));
            }
        }

        /// <summary>
        /// Called by both send threads. Only a NeedAck package with serial 0 gets a new number, so
        /// a resent package keeps its first number while SentTimes counts every write.
        /// </summary>
        void SendPackageToServer(SocketPackage package)
        {
            try
            {
                if (_client != null)
                {
                    //如果要求ack，并且发送序列号等于0，说明这是一个新要发送的包
                    if (package.NeedAck && (package.SerialNumber == 0))
                    {
                        _lastSentPackageSerialNumber++;
                        package.SerialNumber = _lastSentPackageSerialNumber;
                    }

                    package.SentTimes++;
                    _client.Send(SocketPackageConverter.GetBytes(package));
                    _lastSocketPackageSendedTime = DateTime.Now;

                    if (package.MessageType == MessageType.AckToServer)
                    {
                        _lastSentAckToServerPackage = package;
                    }
                    else
                    {
                        _lastSentSocketPackage = package;
                    }

                    _eventAggregator.GetEvent<SocketMessageSentEvent>().Publish(new SocketMessageSentEventArgs(package));
                }
                else
                {
                    // With no client, the calling thread blocks until _sendingWaitEvent is next
                    // signaled.
                    _sendingWaitEvent.WaitOne();
                }
            }
            catch (Exception ex)
            {
                // After publishing the error, the calling thread blocks until _sendingWaitEvent
                // and then _ackWaitEvent are each signaled, for example by AllMessageQueueSet.
                RunEnvironment.CreateClientException(ex);
                _eventAggregator.GetEvent<SocketErrorEvent>().Publish(new SocketErrorEventArgs(ex));
                _sendingWaitEvent.WaitOne();
                _ackWaitEvent.WaitOne();
            }
        }

        /// <summary>
        /// Queues a server acknowledgement for the dedicated thread; null is ignored.
        /// </summary>
        internal void EnqueueAckMessage(AckToStaffMessage socketPackage)
        {
            if (socketPackage == null)
            {
                return;
            }

            _receivedAckMessageQueue.Enqueue(socketPackage);
            _ackRecivedEvent.Set();
        }

        /// <summary>
        /// Runs HandleAckMessage for each queued acknowledgement in arrival order, one at a time on
        /// this thread.
        /// </summary>
        public void ProcessReceivedAckMessageInThread()
        {
            try
            {
                while (true)
                {

                    if (_hasStop)
                    {
                        return;
                    }

                    if (_receivedAckMessageQueue.Count == 0)
                    {
                        _ackRecivedEvent.WaitOne();
                    }
                    else
                    {
                        AckToStaffMessage ack;
                        if (_receivedAckMessageQueue.TryDequeue(out ack))
                        {
                            HandleAckMessage(ack);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                _eventAggregator.GetEvent<ThreadErrorEvent>().Publish(new ThreadErrorEventArgs(ex));
            }
        }

        /// <summary>
        /// Acknowledgements are cumulative: serial N confirms every queued package numbered up to
        /// N. An ack not above the highest seen so far is ignored, so duplicates and late arrivals
        /// do nothing. For example, with head serial 3 and ack 5, the loop runs for i=3..5, each
        /// pass removing the head while its serial is at most 5.
        /// </summary>
        internal void HandleAckMessage(AckToStaffMessage ack)
        {
            int serialNumber = ack.Content.SerialNumber;
            if (serialNumber <= _lastReceivedSerialNumberAckToStaffPackage)
            {
                return;
            }

            _lastReceivedSerialNumberAckToStaffPackage = serialNumber;

            SocketPackage socketPackage;
            if (!_sendingMessageQueue.TryPeek(out socketPackage))
            {
                return;
            }
            //如果最早的包序列号大于确认包序列号，
            if (socketPackage.SerialNumber > _lastReceivedSerialNumberAckToStaffPackage)
            {
                return;
            }

            // The common case: the ack matches the package the send thread is waiting on, so one
            // dequeue releases it.
            if (_lastReceivedSerialNumberAckToStaffPackage == socketPackage.SerialNumber)
            {
                _sendingMessageQueue.TryDequeue(out socketPackage);
                _sendAckWaitEvent.Set();
                return;
            }
            for (int i = socketPackage.SerialNumber; i <= _lastReceivedSerialNumberAckToStaffPackage; i++)
            {
                if (_sendingMessageQueue.Count == 0)
                {
                    break;
                }
                SocketPackage pa;
                if (_sendingMessageQueue.TryPeek(out pa))
                {
                    //如果最早的包序列号大于确认包序列号，
                    if (pa.SerialNumber > _lastReceivedSerialNumberAckToStaffPackage)
                    {
                        break;
                    }
                    else
                    {
                        _sendingMessageQueue.TryDequeue(out socketPackage);
                    }
                }

            }
            // Wakes the send thread so it moves on to the new head.
            _sendAckWaitEvent.Set();
        }


        /// <summary>
        /// Reads _beginSendPackageDateTime once, so the send thread clearing it between the check
        /// and the subtraction has no effect. Signals only when a package needing acknowledgement
        /// has waited at least 5 s.
        /// </summary>
        void TraceOrphanPackageTimerTick(object obj)
        {
            DateTime? beginSendPackageDateTime = _beginSendPackageDateTime;
            if (!beginSendPackageDateTime.HasValue)
            {
                return;
            }
            if ((DateTime.Now - beginSendPackageDateTime.Value).TotalSeconds < 5)
            {
                return;
            }
            _sendAckWaitEvent.Set();
        }

        /// <summary>
        /// Wakes every loop at once; Stop uses it so blocked threads re-check _hasStop.
        /// </summary>
        public void AllMessageQueueSet()
        {
            _ackRecivedEvent.Set();
            _ackWaitEvent.Set();
            _sendAckWaitEvent.Set();
            _sendingWaitEvent.Set();
        }

        /// <summary>
        /// Heartbeats go through Send, so they queue behind any package awaiting acknowledgement
        /// and are dropped when Site is null.
        /// </summary>
        void TimeoutTimerTick(object obj)
        {
            HeartbeatMessage heartbeat = new HeartbeatMessage();
            Send(heartbeat);
        }

    }

}
