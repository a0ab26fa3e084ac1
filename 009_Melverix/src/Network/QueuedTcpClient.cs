/*
 * TCP client that connects asynchronously, then receives through a FramedSocket and sends from its
 * own thread. Send and SendPriority only enqueue and signal. The send thread drains the priority
 * queue before the normal one and sleeps on an AutoResetEvent while both are empty. BufferSize and
 * LengthResolver are copied into the socket when the connection completes, so they must be set
 * before then. The socket's events are re-raised with this client as sender.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using FramedTransport;

namespace Network
{
    internal class QueuedTcpClient
    {
        private bool isConnecting = false;
        private Guid id = Guid.NewGuid();
        TcpClient client;
        NetworkStream stream;
        FramedSocket socket;
        private bool isClosed = false;
        private Thread sendThread;
        private int bufferSize;

        private ConcurrentQueue<byte[]> normalQueue = new ConcurrentQueue<byte[]>();
        private ConcurrentQueue<byte[]> priorityQueue = new ConcurrentQueue<byte[]>();
        private AutoResetEvent sendSignal = new AutoResetEvent(false);
        public QueuedTcpClient()
        {
        }
        public Guid Id { get { return id; } private set { id = value; } }
        public bool IsConnecting { get { return isConnecting; } }
        public int BufferSize { get { return bufferSize; } set { bufferSize = value; } }
        public bool IsConnected { get { return (client != null && client.Connected); } }
        private Func<byte[], int> lengthResolver = null;
        public Func<byte[], int> LengthResolver { get { return lengthResolver; } set { lengthResolver = value; } }
        /// <summary>
        /// Ignored while a connect is pending. Completion is handled by OnConnectCompleted in a
        /// continuation; only a synchronous throw resets the flag and is rethrown.
        /// </summary>
        public void Connect(string host, int port)
        {
            if (isConnecting)
                return;
            isConnecting = true;
            client = new TcpClient();
            try
            {
                client.ConnectAsync(host, port).ContinueWith(OnConnectCompleted);
            }
            catch (Exception e)
            {
                isConnecting = false;
                throw e;
            }
        }
        /// <summary>
        /// Runs whether the connect succeeded or not. GetStream throws on an unconnected client,
        /// and the catch reports that through ErrorOccurred.
        /// </summary>
        private void OnConnectCompleted(Task task)
        {
            try
            {
                stream = client.GetStream();
                socket = new FramedSocket(client, stream);
                socket.BufferSize = BufferSize;
                socket.LengthResolver = LengthResolver;
                socket.Disconnected += OnSocketDisconnected;
                socket.MessageReceived += OnSocketMessageReceived;
                socket.StartReceiving();
            }
            catch (Exception e)
            {
                isConnecting = false;
                ErrorOccurred?.Invoke(this, e);
                return;
            }
            // Connected is raised before the send thread starts. Data queued before this point
            // stays queued and is sent once the loop runs.
            isConnecting = false;
            Connected?.Invoke(this, new EventArgs());
            sendThread = new Thread(SendLoop);
            sendThread.Start();
        }
        /// <summary>
        /// The payload includes the frame header as delivered by FramedSocket.
        /// </summary>
        private void OnSocketMessageReceived(object sender, byte[] data)
        {
            if (MessageReceived != null)
            {
                Messages.MessageArgs e = new Messages.MessageArgs();
                e.Data = data;
                MessageReceived(this, e);
            }
        }
        /// <summary>
        /// The socket's error is not passed on; subscribers receive empty EventArgs.
        /// </summary>
        private void OnSocketDisconnected(object sender, Events.DisconnectEventArgs e)
        {
            Disconnected?.Invoke(this, new EventArgs());
        }
        private void SendLoop()
        {
            try
            {
                while (true)
                {
                    if (isClosed)
                        return;
                    // Blocks until Send, SendPriority or Close signals. An AutoResetEvent keeps a
                    // Set that arrives before the wait, so an item enqueued after this check is
                    // not missed.
                    if (normalQueue.Count == 0 && priorityQueue.Count == 0)
                        sendSignal.WaitOne();
                    else
                    {
                        byte[] data = null;
                        
                        // The normal queue is touched only when the priority queue is empty at the
                        // moment of this check.
                        if (priorityQueue.Count > 0)
                        {
                            if (priorityQueue.TryDequeue(out data)) { }
                            else
                                continue;
                        }
                        else
                        {
                            if (normalQueue.TryDequeue(out data))
                            { }
                            else
                                continue;
                        }
                        if (data != null)
                        {
                            // A failed send ends the loop, and any remaining queued items stay
                            // unsent.
                            if (!SendData(data))
                                break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private bool SendData(byte[] data)
        {
            if (socket == null)
                return false;
            return socket.TrySend(data);
        }
        public event EventHandler Connected;

        public event EventHandler Disconnected;

        public event EventHandler<Messages.MessageArgs> MessageReceived;

        public event EventHandler<Exception> ErrorOccurred;

        /// <summary>
        /// Sets the flag before signalling so the woken send thread sees it and exits. Disposing
        /// the socket triggers Disconnected.
        /// </summary>
        public void Close()
        {
            isClosed = true;
            sendSignal.Set();
            if (socket != null)
                socket.Dispose();
            if (client != null)
                client.Dispose();
        }
        /// <summary>
        /// Safe to call from any thread because the queue is concurrent; the signal wakes the send
        /// thread if it is idle.
        /// </summary>
        public void Send(byte[] data)
        {
            normalQueue.Enqueue(data);
            sendSignal.Set();
        }
        public void SendPriority(byte[] data)
        {
            priorityQueue.Enqueue(data);
            sendSignal.Set();
        }
    }

}
