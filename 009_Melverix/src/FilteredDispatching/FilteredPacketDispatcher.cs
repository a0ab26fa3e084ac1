/*
 * Queues incoming socket packages and passes them, one at a time on a dedicated thread, to every
 * handler whose message type matches. The constructor finds handler types by reflection, creates
 * each one once, and records its message type so callers can check SupportsMessageType before
 * calling Handle. Handle wraps a package in a state object, enqueues it and signals the worker.
 * The worker runs only after BeginDispatching, and EndDispatching makes it exit.
 */
using Melverix.Linkup.Client.Core;
using MessageHandling;
using Connection.State;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.SocketContract;
using Melverix.Linkup.Common;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace FilteredDispatching
{
    class FilteredPacketDispatcher
    {
        private RijndaelStringCipher cipher;

        Thread dispatchThread;
        Timer wakeTimer;
        bool stopped = false;
        internal int PendingCount() => Queue.Count;

        /// <summary>
        /// Items stay queued while they are dispatched and are removed afterwards, so PendingCount
        /// includes the package in progress.
        /// </summary>
        ConcurrentQueue<SocketConnectionState> Queue = new ConcurrentQueue<SocketConnectionState>();

        List<MessageHandlerBase> SocketPackageHandlers = new List<MessageHandlerBase>();
        List<MessageType> SupportedMessageTypes = new List<MessageType>();

        AutoResetEvent _autoResetEvent = new AutoResetEvent(false);


        internal FilteredPacketDispatcher()
        {

            // Placeholder key and IV; supply the real values.
            byte[] key = new byte[32];
            byte[] iv = new byte[16];
            cipher = new RijndaelStringCipher(key, iv);

            var Types = ReflectionHelper.GetTypeListBaseOn<MessageHandlerBase>();
            foreach (var type in Types)
            {
                // Each handler type needs a parameterless constructor, or CreateInstance throws
                // and construction fails.
                var handler = (MessageHandlerBase)Activator.CreateInstance(type);
                SocketPackageHandlers.Add(handler);
                SupportedMessageTypes.Add(handler.GetMessageType());
            }

            dispatchThread = new Thread(ProcessQueue);
            // Sets the event every 5000 ms, starting 5000 ms after construction, as a periodic
            // wake-up that does not depend on Handle.
            wakeTimer = new Timer(OnTimerTick, null, 5000, 5000);
        }

        void OnTimerTick(object c) => _autoResetEvent.Set();

        internal bool SupportsMessageType(MessageType messageType) => SupportedMessageTypes.Contains(messageType);

        internal void Handle(SocketPackage package)
        {
            SocketConnectionState state = new SocketConnectionState();
            state.SetMessageType(package.MessageType);
            state.SetSocketPackage(package);
            Queue.Enqueue(state);
            _autoResetEvent.Set();
        }


        void ProcessQueue()
        {
            while (true)
            {
                if (stopped) return;
                if (Queue.Count == 0)
                {
                    _autoResetEvent.WaitOne();
                }
                else if (Queue.Count > 0)
                {
                    // Peeking instead of dequeuing works because this thread is the only consumer,
                    // so the item peeked here is the one Dispatch removes.
                    if (Queue.TryPeek(out var model))
                    {
                        if (model != null)
                        {
                            Dispatch(model);
                        }
                    }

                }


            }

        }

        private void Dispatch(SocketConnectionState state)
        {
            try
            {
                foreach (var socketPackageHandler in SocketPackageHandlers)
                {
                    // Every handler with a matching type is called, in list order; a package that
                    // no handler matches is dequeued without any effect.
                    if (socketPackageHandler.GetMessageType() == state.GetMessageType())
                    {
                        socketPackageHandler.Handle(
                            state.GetSocketPackage());
                    }
                }
            }
            catch (Exception e)
            {
                // If a handler throws, later handlers are skipped for this package, but the
                // package is still dequeued below, so the queue keeps moving.
                Console.Error.WriteLine(
                    "JObject Error:" + e.Message
                    + Environment.NewLine + "MessageType:" + state.GetSocketPackage().MessageType.ToString()
                    + Environment.NewLine + "Encrypted:" + state.GetSocketPackage().Encrypted.ToString()
                    + Environment.NewLine + "Content:" + state.GetSocketPackage().Content
                    + Environment.NewLine + e);
            }
            Queue.TryDequeue(out var value);


        }

        public void BeginDispatching()
        {
            // Repeated calls do nothing, and once the thread has ended it cannot be started again.
            if (dispatchThread.ThreadState != ThreadState.Unstarted) return;
            dispatchThread.Start();
        }

        public void EndDispatching()
        {
            // Set wakes a worker blocked in WaitOne so it sees the flag; any package still queued
            // stays undispatched.
            this.stopped = true;
            _autoResetEvent.Set();
        }


    }



}
