using Newtonsoft.Json;

namespace Melverix.Linkup.SocketContract
{
    /// <summary>
    /// A message carried in the Content of a package; each XxxMessage adds its typed Content.
    /// </summary>
    public abstract class MessageBase
    {
        protected MessageBase(MessageType messageType, bool needAck = false)
        {
            MessageType = messageType;
            NeedAck = needAck;
        }

        /// <summary>
        /// Goes to the package envelope, not into the message JSON.
        /// </summary>
        [JsonIgnore]
        public MessageType MessageType { get; set; }

        /// <summary>
        /// The package is resent until the server acknowledges it (AckToStaff).
        /// </summary>
        [JsonIgnore]
        public bool NeedAck { get; set; }

        /// <summary>
        /// Server time stamp of the state the message carries; compared with the LastUpdatedTime of
        /// the contexts so that older pushes are dropped.
        /// </summary>
        public long SentTime { get; set; }
    }
}
