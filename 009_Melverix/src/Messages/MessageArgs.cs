/*
 * Event data wrapping one received frame's bytes.
 */
namespace Messages
{
    internal class MessageArgs
    {
        private byte[] data;
        public byte[] Data { get { return data; } internal set { data = value; } }
    }
}
