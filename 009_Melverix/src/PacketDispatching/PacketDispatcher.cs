/*
 * Queues TCP socket packages and HTTP packages and delivers them on a single background thread to
 * every reflected handler whose message type matches. HTTP packages marked encrypted are decrypted
 * on the caller's thread before they are queued, and each queued state records which transport the
 * package came from. The worker thread peeks at the head of the queue, dispatches it, and dequeues
 * it only afterwards. A timer and each Handle call set the event that wakes the worker.
 * StartDispatching must be called before anything is delivered.
 */
using Melverix.Linkup.Client.Core;
using Prism.Events;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.SocketContract;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace PacketDispatching
{
    class PacketDispatcher
    {

        /// <summary>
        /// Used only to decrypt HTTP packages in Handle(HttpPackage); socket packages are queued
        /// without decryption.
        /// </summary>
        private RijndaelStringCipher cipher;
        Thread dispatchThread;
        Timer wakeTimer;
        bool stopped = false;
        internal int PendingCount() => Queue.Count;

        /// <summary>
        /// Being a concurrent queue lets Handle run on any thread while the worker thread consumes
        /// items.
        /// </summary>
        ConcurrentQueue<ConnectionState> Queue = new ConcurrentQueue<ConnectionState>();

        List<SocketPackageHandling.SocketPackageHandler> SocketPackageHandlers = new List<SocketPackageHandling.SocketPackageHandler>();
        AutoResetEvent _autoResetEvent = new AutoResetEvent(false);

        internal PacketDispatcher()
        {

            // Placeholder key and IV; supply the real values.
            byte[] key = new byte[32];
            byte[] iv = new byte[16];
            cipher = new RijndaelStringCipher(key, iv);

            // Each handler type is created once through its parameterless constructor; a type
            // without one makes construction fail.
            var Types = Melverix.Linkup.Common.ReflectionHelper.GetTypeListBaseOn<SocketPackageHandling.SocketPackageHandler>();
            foreach (var type in Types)
            {
                SocketPackageHandlers.Add(
                    (SocketPackageHandling.SocketPackageHandler)Activator.CreateInstance(type)
                    );
            }


            dispatchThread = new Thread(ProcessQueue);
            wakeTimer = new Timer(OnTimerTick, null, 5000, 5000);
        }

        void OnTimerTick(object c) => _autoResetEvent.Set();

        internal void Handle(SocketPackage package)
        {
            ConnectionState state = new ConnectionState();
            state.SetConnectMode(EnumConnectMode.Tcp);
            state.SetMessageType(package.MessageType);
            state.SetPackage(package);
            Queue.Enqueue(state);
            _autoResetEvent.Set();
        }

        internal void Handle(HttpPackage package)
        {
            // Decrypting overwrites the caller's package Content and clears Encrypted, so the
            // caller's object is changed.
            if (package.Encrypted)
            {
                try
                {
                    package.Content = cipher.Decrypt(package.Content);
                    package.Encrypted = false;
                }
                catch
                {
                    // A package that fails to decrypt is dropped without logging and never queued.
                    return;
                }
            }
            ConnectionState state = new ConnectionState();
            state.SetConnectMode(EnumConnectMode.Http);
            state.SetMessageType(package.MessageType);
            state.SetPackage(package);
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
                    // Waits until Handle, the timer or StopDispatching sets the event, then checks
                    // the stop flag and the count again.
                    _autoResetEvent.WaitOne();
                }
                else if (Queue.Count > 0)
                {
                    // This is safe to pair with the later TryDequeue only because this thread is
                    // the only consumer.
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

        private void Dispatch(ConnectionState state)
        {
            try
            {
                foreach (var socketPackageHandler in SocketPackageHandlers)
                {
                    if (socketPackageHandler.GetMessageType() == state.GetMessageType())
                    {
                        // The handler gets the package as stored in the state object, already
                        // decrypted when it arrived over HTTP.
                        socketPackageHandler.Handle(
                            state.GetPackage());

                    }
                }
            }
            catch (Exception e)
            {
                // Logs the error and the package details; the code after the catch still removes
                // the package, so one failing package does not block the ones behind it.
                Console.Error.WriteLine(
                    "JObject Error:" + e.Message
                    + Environment.NewLine + "MessageType:" + state.GetPackage().MessageType.ToString()
                    + Environment.NewLine + "Encrypted:" + state.GetPackage().Encrypted.ToString()
                    + Environment.NewLine + "Content:" + state.GetPackage().Content
                    + Environment.NewLine + e);
            }
            // The dequeue happens after dispatch whether it succeeded or failed, and it removes
            // the item that was peeked.
            Queue.TryDequeue(out var value);


        }

        public void StartDispatching()
        {
            // Only an unstarted thread is started, so calling this again does nothing and
            // dispatching cannot restart after a stop.
            if (dispatchThread.ThreadState != ThreadState.Unstarted) return;
            dispatchThread.Start();
        }

        public void StopDispatching()
        {
            // The worker finishes its current package and returns at the next check; packages
            // still queued stay there.
            this.stopped = true;
            _autoResetEvent.Set();
        }


    }



}
