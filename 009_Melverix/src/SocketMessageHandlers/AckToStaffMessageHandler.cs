/*
 * Turns an AckToStaff package's JSON content into an AckToStaffMessage and queues it on the socket
 * service; the constructor registers which message type this handler serves.
 */
using MessageHandling;
using Newtonsoft.Json;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.SocketContract;

namespace SocketMessageHandlers
{
    internal class AckToStaffMessageHandler : MessageHandlerBase
    {
        public AckToStaffMessageHandler()
        {
            SetMessageType(MessageType.AckToStaff);
        }

        public override void Handle(SocketPackage socketPackage)
        {
            var message = JsonConvert.DeserializeObject<AckToStaffMessage>(socketPackage.Content);
            ServiceUnity.SocketService.EnqueueAckMessage(message);
        }
    }
}
