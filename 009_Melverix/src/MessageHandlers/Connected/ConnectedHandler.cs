/*
 * Reacts to a connected package by publishing a ConnectedEvent with no payload. The package
 * content is never read, so anything the server puts in it is ignored here.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.SocketContract;
using MessageHandling;

namespace MessageHandlers.Connected
{
    internal class ConnectedHandler : MessageHandlerBase
    {
        public ConnectedHandler()
        {
            SetMessageType(MessageType.Connected);
        }

        public override void Handle(SocketPackage socketPackage)
        {
            eventAggregator.GetEvent<ConnectedEvent>().Publish();
        }
    }
}
