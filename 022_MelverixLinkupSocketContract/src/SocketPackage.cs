using Newtonsoft.Json;
using System;

namespace Melverix.Linkup.SocketContract
{
    /// <summary>
    /// Envelope of one message on the TCP connection.
    /// </summary>
    public class SocketPackage : IPackage
    {
        public Guid SiteId { get; set; }

        public Guid StaffId { get; set; }

        public MessageType MessageType { get; set; }

        /// <summary>
        /// 需要应答的包的序列号，由发送方在首次发送时分配
        /// </summary>
        public int SerialNumber { get; set; }

        public bool NeedAck { get; set; }

        public bool Encrypted { get; set; }

        /// <summary>
        /// 发送次数
        /// </summary>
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
