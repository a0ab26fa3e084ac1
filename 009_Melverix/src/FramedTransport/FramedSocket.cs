/*
 * Reads length-prefixed frames from a TCP stream on a dedicated thread, writes raw bytes to it,
 * and reports disconnection. Each frame is a header of exactly BufferSize bytes followed by a body
 * whose length LengthResolver computes from that header. BufferSize and LengthResolver must both
 * be set before StartReceiving. MessageReceived gets the header and body together in one array.
 * Dispose, failed sends and the end of the receive loop all report through Disconnected, which is
 * raised at most once.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace FramedTransport
{
    internal class FramedSocket : IDisposable
    {
        private bool isDisposed;
        private Thread receiveThread;
        private TcpClient client;
        private NetworkStream stream;

        private byte[] headerBuffer;
        private int bufferSize;

        public bool IsDisposed { get { return isDisposed; } private set { isDisposed = value; } }
        /// <summary>
        /// Setting this reallocates the header buffer, so it fixes the header length of every frame
        /// read afterwards.
        /// </summary>
        public int BufferSize { get { return bufferSize; } set { bufferSize = value; headerBuffer = new byte[bufferSize]; } }


        public event EventHandler<Events.DisconnectEventArgs> Disconnected;

        /// <summary>
        /// Once true, later disconnect reports are ignored, so subscribers see a single
        /// Disconnected event.
        /// </summary>
        private bool disconnectRaised = false;


        public FramedSocket(TcpClient client, NetworkStream stream)
        {
            // 1024 * 420 = 430080 bytes for both socket buffers; the receive size also caps the
            // first body allocation in ReceiveLoop.
            client.SendBufferSize = 1024 * 420;
            client.ReceiveBufferSize = 1024 * 420;
            this.client = client;
            this.stream = stream;
        }
        private void OnDisconnected()
        {
            this.OnDisconnected(null);
        }
        #region Properties
        /// <summary>
        /// Checks once without the lock and again inside it, so exactly one caller sets the flag
        /// and goes on to invoke the handler, even if several threads fail together.
        /// </summary>
        private void OnDisconnected(Exception error)
        {
            if (disconnectRaised)
                return;
            lock (disconnectLock)
            {
                if (disconnectRaised)
                    return;
                disconnectRaised = true;
            }
            EventHandler<Events.DisconnectEventArgs> handler = Disconnected;
            if (handler == null)
                return;
            handler(this, new Events.DisconnectEventArgs() { Error = error });
        }
        #endregion

        #region Method Functions
        private object disposeLock = new object();
        /// <summary>
        /// Only the first call gets past the double check, closes the stream and client, then
        /// reports a disconnect with no error.
        /// </summary>
        public void Dispose()
        {
            if (IsDisposed == true)
                return;
            lock (disposeLock)
            {
                if (IsDisposed == true)
                    return;
                IsDisposed = true;
            }
            if (stream != null)
            {
                stream.Close();
                stream.Dispose();
            }
            if (client != null)
            {
                client.Close();
                client.Dispose();
            }
            OnDisconnected();
        }
        /// <summary>
        /// Writes synchronously; on a disconnected client or a write exception it reports the
        /// disconnect (passing the exception) and returns false.
        /// </summary>
        public bool TrySend(byte[] data)
        {
            if (!client.Connected)
            {
                this.OnDisconnected();
                return false;
            }
            try
            {
                stream.Write(data, 0, data.Length);
            }
            catch (Exception e)
            {
                this.OnDisconnected(e);
                return false;
            }
            return true;
        }
        private object disconnectLock = new object();
        /// <summary>
        /// Async counterpart of TrySend: a failure is visible only through the Disconnected event,
        /// not through the returned task.
        /// </summary>
        public async Task SendAsync(byte[] data)
        {
            if (!client.Connected)
            {
                this.OnDisconnected();
                return;
            }
            try
            {
                await stream.WriteAsync(data, 0, data.Length);
            }
            catch (Exception e)
            {
                this.OnDisconnected(e);
            }
        }
        Func<byte[], int> lengthResolver;
        public Func<byte[], int> LengthResolver { get { return lengthResolver; } set { lengthResolver = value; } }
        public void StartReceiving()
        {
            // Each call creates and starts a new thread running ReceiveLoop.
            receiveThread = new Thread(ReceiveLoop);
            receiveThread.Start();
        }
        public event EventHandler<byte[]> MessageReceived;
        /// <summary>
        /// Repeats: fill the header, resolve the body length, fill the body, raise MessageReceived.
        /// Any exception ends the loop and is reported as the disconnect error; the finally block
        /// closes the stream and client.
        /// </summary>
        private void ReceiveLoop()
        {
            try
            {
                while (true)
                {
                    if (IsDisposed == true)
                        return;
                    if (!client.Connected)
                    {
                        this.OnDisconnected();
                        break;
                    }
                    int szRec = 0;
                    int szRd = 0;
                    // Read can return fewer bytes than asked, so this loops until the header is
                    // full; a zero-byte read means the peer closed the stream.
                    while (szRec < headerBuffer.Length)
                    {
                        szRd = stream.Read(headerBuffer, szRec, headerBuffer.Length - szRec);
                        if (szRd == 0)
                        {
                            Errors.ConnectionClosedException ex = new Errors.ConnectionClosedException(Resources2.StringLookup.OvO7wkKGx2(0)) { IsEndOfStream = true };
                            throw (ex);
                        }
                        szRec += szRd;
                    }
                    int lenBody = LengthResolver(headerBuffer);
                    // Rejects negative lengths and any length whose sum with the header would
                    // overflow int.
                    if (lenBody < 0 || lenBody > int.MaxValue - headerBuffer.Length)
                        throw new InvalidDataException("Invalid frame length.");
                    int totalLength = headerBuffer.Length + lenBody;
                    // The body buffer grows as data arrives, up to the announced length.
                    byte[] receivePacket = new byte[headerBuffer.Length + Math.Min(lenBody, Math.Max(client.ReceiveBufferSize, 1))];
                    for (int i = 0; i < headerBuffer.Length; i++)
                        receivePacket[i] = headerBuffer[i];
                    szRec = 0;
                    szRd = 0;
                    while (szRec < lenBody)
                    {
                        // Doubles the buffer when full, capped at the frame size. Example: header
                        // 4, body 1000000, receive size 430080: start 430084, then 860168, then
                        // 1000004. The long cast keeps the doubling from overflowing.
                        if (headerBuffer.Length + szRec == receivePacket.Length)
                            Array.Resize(ref receivePacket, (int)Math.Min(totalLength, (long)receivePacket.Length * 2));
                        // The read count is limited to both the remaining body and the free space,
                        // so it never consumes bytes of the next frame.
                        szRd = stream.Read(receivePacket, headerBuffer.Length + szRec, Math.Min(lenBody - szRec, receivePacket.Length - headerBuffer.Length - szRec));
                        if (szRd == 0)
                        {
                            Errors.ConnectionClosedException ex = new Errors.ConnectionClosedException(Resources2.StringLookup.OvO7wkKGx2(0)) { IsEndOfStream = true };
                            throw (ex);
                        }
                        szRec += szRd;
                    }
                    // The array starts with the header bytes, followed by the body.
                    MessageReceived?.Invoke(this, receivePacket);
                }
            }
            catch (Exception e)
            {
                this.OnDisconnected(e);
            }
            finally
            {
                // Runs on every exit from the loop, including after Dispose has already closed
                // these objects.
                stream.Close();
                stream.Dispose();
                client.Close();
                client.Dispose();
            }
        }
        #endregion
    }
}
