/*
 * Registers a handler for MessageType.EmptyMessage whose Handle does nothing, so such packages are
 * consumed without any effect.
 */
using MessageHandling;
using Melverix.Linkup.SocketContract;

namespace Handlers.EmptyMessage
{
    internal class EmptyMessageHandler : MessageHandlerBase
    {
        public EmptyMessageHandler() {
            SetMessageType(MessageType.EmptyMessage);
        }

        public override void Handle(SocketPackage socketPackage) {
        }
    }
}
