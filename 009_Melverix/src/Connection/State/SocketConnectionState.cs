/*
 * Holds the state of one socket connection: the connect mode, the message type, a socket package
 * and whether the link is up. Each value is read and written through a plain getter and setter
 * pair, with no validation or locking.
 */
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.SocketContract;

namespace Connection.State
{
    internal class SocketConnectionState
    {
        private EnumConnectMode connectMode;
        /// <summary>
        /// 消息类型
        /// </summary>
        private MessageType messageType;
        private SocketPackage socketPackage;
        /// <summary>
        /// Starts false by C# default until SetIsConnected is called; nothing in this class ties it
        /// to an actual socket.
        /// </summary>
        private bool isConnected;

        public EnumConnectMode GetConnectMode() {
            return connectMode;
        }

        public void SetConnectMode(EnumConnectMode value) {
            connectMode = value;
        }

        public MessageType GetMessageType() {
            return messageType;
        }

        public void SetMessageType(MessageType value) {
            messageType = value;
        }

        public SocketPackage GetSocketPackage() {
            return socketPackage;
        }

        public void SetSocketPackage(SocketPackage value) {
            socketPackage = value;
        }

        public bool GetIsConnected() {
            return isConnected;
        }

        public void SetIsConnected(bool value) {
            isConnected = value;
        }
    }
}
