/*
 * Sends staff messages to the server and receives server packages over HTTP, both in one polling
 * loop. Send encrypts a message and queues it, and the loop moves up to 10 queued packages into a
 * post list. Each pass posts that list along with the highest serial number received so far. The
 * server's reply drops acknowledged packages from the post list, and each returned package is
 * passed to the dispatcher. Call Connect and StartReceiverMessageQueueProcess to begin, and Stop
 * to end the loop.
 */
using Newtonsoft.Json;
using PacketDispatching;
using Prism.Events;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.SocketContract;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// Published once at the start of a run of failed posts, carrying the failure message.
    /// </summary>
    public class HttpSessionErrorEvent : PubSubEvent<HttpSessionErrorEventArgs>
    {
    }

    public class HttpSessionErrorEventArgs
    {
        public string Message { get; set; }

        public HttpSessionErrorEventArgs(string message)
        {
            Message = message;
        }
    }

    /// <summary>
    /// Published when a post succeeds after one or more failed posts.
    /// </summary>
    public class HttpSessionReconnected : PubSubEvent
    {
    }

    /// <summary>
    /// Published when the loop gives up after more than 10 failed posts in a row.
    /// </summary>
    public class HttpSessionDisconnected : PubSubEvent
    {
    }

    public class HttpSessionService : IStaffSessionService
    {
        StaffHttpSessionApi _staffHttpSessionApi = ApiUnity.Instance.StaffHttpSession;
        LocalContextService _localContextService;
        IEventAggregator _eventAggregator;
        ConfigurationService _configurationService;
        /// <summary>
        /// Outgoing packages waiting to be moved into the post list; Send enqueues and the loop
        /// thread dequeues.
        /// </summary>
        ConcurrentQueue<HttpPackage> _messageSendingList = new ConcurrentQueue<HttpPackage>();
        /// <summary>
        /// Packages posted on every pass until the server reports their serial numbers as received,
        /// capped at about 10 by the loop.
        /// </summary>
        ConcurrentQueue<HttpPackage> _messagePostList = new ConcurrentQueue<HttpPackage>();

        RijndaelStringCipher _simpleAes;
        PacketDispatcher _staffMessageRouterService;

        public HttpSessionService(LocalContextService localContextService,
            IEventAggregator eventAggregator,
            ConfigurationService configurationService)
        {
            _localContextService = localContextService;
            _eventAggregator = eventAggregator;
            _configurationService = configurationService;

            //敏感信息使用固定密钥加密发送
            //占位密钥，需与服务端一致
            var key = new byte[32];
            var iv = new byte[16];
            // Send(MessageBase) encrypts each package's content with this cipher before queueing.
            _simpleAes = new RijndaelStringCipher(key, iv);

            _staffMessageRouterService = new PacketDispatcher();
        }

        /// <summary>
        /// Reports the outcome only through events, ConnectRefusedEvent with the server message or
        /// ConnectedEvent; it does not start the polling loop.
        /// </summary>
        public void Connect()
        {
            var args = new HttpSessionConnectArgs();
            args.StaffId = _localContextService.StaffId;
            args.Token = _localContextService.Token;
            args.Language = _localContextService.Language;

            var result = _staffHttpSessionApi.Connect(args);

            if (result.Successful == false)
            {
                _eventAggregator.GetEvent<ConnectRefusedEvent>()
                    .Publish(new ConnectRefusedEventArgs() { Message = result.Message });
                return;
            }

            _eventAggregator.GetEvent<ConnectedEvent>().Publish();
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public void Stop()
        {
            // The loop checks this flag at the top of each pass, so a post in progress finishes
            // before the thread exits.
            _isClosing = true;
            _staffMessageRouterService.StopDispatching();
        }

        /// <summary>
        /// 通信控制
        /// </summary>
        /// <param name="msg"></param>
        public void Send(MessageBase msg)
        {
            // Messages sent before a site is known are dropped, not queued.
            if (_localContextService.Site == null) return;

            var package = new HttpPackage();
            package.SiteId = _localContextService.Site.Id;
            package.StaffId = _localContextService.StaffId;
            package.SetContent(msg);

            package.Content = _simpleAes.Encrypt(package.Content);
            package.Encrypted = true;

            // Queues the package; nothing is posted until the loop thread's next pass.
            Send(package);
        }

        /// <summary>
        /// 将数据包加入发送队列
        /// </summary>
        /// <param name="package"></param>
        internal void Send(HttpPackage package)
        {
            // Null packages are ignored so the queue never holds null from this path.
            if (package == null) return;

            _messageSendingList.Enqueue(package);
        }

        Thread _receiverProcessThread;
        /// <summary>
        /// Sent with each post so the server knows which packages to return; it holds the serial
        /// number of the last package handled.
        /// </summary>
        int _highestSerialNumberReceived;
        /// <summary>
        /// Set by the first failure of a run so the error event fires once per run, and cleared by
        /// the next success.
        /// </summary>
        bool postExceptionOccurred;
        int postRetryCount;

        bool _isClosing;
        public void StartReceiverMessageQueueProcess()
        {
            _staffMessageRouterService.StartDispatching();

            _receiverProcessThread = new Thread(() =>
            {
                while (true)
                {
                    // Exits the thread only between passes; the dispatcher was already stopped by
                    // Stop.
                    if (_isClosing) return;

                    // The count is reset only by a success after a failure, so this needs 11
                    // consecutive failures before the disconnect event.
                    if (postRetryCount > 10)
                    {
                        _eventAggregator.GetEvent<HttpSessionDisconnected>().Publish();
                        return;
                    }

                    // Sets the polling rate: one post at most every half second, including
                    // retries.
                    Thread.Sleep(500);

                    try
                    {
                        // 将消息上传备发送的消息上传到服务器并得到服务器分配的序列号
                        var args = new HttpSessionPostMessageArgs();
                        args.HighestReceivedPackageSerialNumber = _highestSerialNumberReceived;

                        // Tops up the post list to 10. With 7 pending posts and 5 queued, 3 move
                        // over and 2 wait for a later pass.
                        if (_messagePostList.Count < 10)
                        {
                            while (_messageSendingList.Count > 0)
                            {
                                if (_messageSendingList.TryDequeue(out var package))
                                {
                                    if (package != null)
                                    {
                                        _messagePostList.Enqueue(package);
                                        if (_messagePostList.Count >= 10)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // Posts a snapshot, so packages stay in the post list and are sent again
                        // if this post fails.
                        args.PackageList = new List<HttpPackage>(_messagePostList.ToArray());
                        var httpResponse = _staffHttpSessionApi.PostMessage(args);

                        if (httpResponse.Successful == false)
                        {
                            postRetryCount++;

                            if (postExceptionOccurred == false)
                            {
                                postExceptionOccurred = true;
                                _eventAggregator.GetEvent<HttpSessionErrorEvent>().Publish(
                                    new HttpSessionErrorEventArgs(httpResponse.Message));
                            }

                            // Skips reading the reply; the same post list is retried on the next
                            // pass.
                            continue;
                        }

                        if (postExceptionOccurred == true)
                        {
                            postRetryCount = 0;
                            postExceptionOccurred = false;

                            _eventAggregator.GetEvent<HttpSessionReconnected>().Publish();
                        }

                        // After a success, the reply says which of our packages arrived and
                        // carries new packages for us.
                        var response = httpResponse.NormalResult.Data;

                        if (_messagePostList.Count > 0)
                        {
                            // Removes from the head only while packages are acknowledged, stopping
                            // at the first serial number above the server's highest; later ones
                            // remain for the next post.
                            while (_messagePostList.Count != 0)
                            {
                                if (_messagePostList.TryPeek(out var package))
                                {
                                    if (package == null)
                                    {
                                        _messagePostList.TryDequeue(out package);
                                        continue;
                                    }

                                    if (package.SerialNumber <= response.HighestReceivedPackageSerialNumber)
                                    {
                                        _messagePostList.TryDequeue(out package);
                                        continue;
                                    }

                                    break;
                                }
                            }
                        }

                        // 接受消息
                        if (response.PackageList != null)
                        {
                            // Packages are dispatched in reply order, and the highest-received
                            // value ends as the last package's serial number.
                            foreach (var package in response.PackageList)
                            {
                                _staffMessageRouterService.Handle(package);
                                _highestSerialNumberReceived = package.SerialNumber;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions count as failed posts like an unsuccessful reply, and the
                        // loop continues.
                        postRetryCount++;

                        if (postExceptionOccurred == false)
                        {
                            postExceptionOccurred = true;
                            this._eventAggregator.GetEvent<HttpSessionErrorEvent>().Publish(
                                new HttpSessionErrorEventArgs(ex.Message));
                        }
                    }
                }
            });

            _receiverProcessThread.Start();
        }
    }
}
