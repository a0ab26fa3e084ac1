using Newtonsoft.Json;
using System;

namespace Melverix.Linkup.SocketContract
{
    /// <summary>
    /// Envelope of one message in the http connect mode; the same fields as SocketPackage.
    /// </summary>
    public class HttpPackage : IPackage
    {
        public Guid SiteId { get; set; }

        public Guid StaffId { get; set; }

        public MessageType MessageType { get; set; }

        /// <summary>
        /// Given by the server to the packages it sends and to the packages it accepted.
        /// </summary>
        public int SerialNumber { get; set; }

        public bool NeedAck { get; set; }

        public bool Encrypted { get; set; }

        public int SentTimes { get; set; }

        public string Content { get; set; }

        /// <summary>
        /// Takes type and ack need from the message and puts its JSON into Content (not encrypted).
        /// </summary>
        public void SetContent(MessageBase message)
        {
            MessageType = message.MessageType;
            NeedAck = message.NeedAck;
            Content = JsonConvert.SerializeObject(message);
            Encrypted = false;
        }
    }
}
