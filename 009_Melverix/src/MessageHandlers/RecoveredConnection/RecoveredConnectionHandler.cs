/*
 * On a recovered-connection package, publishes a RecoveredConnectionEvent with no payload through
 * the event aggregator. The package content is not read and no local state changes.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.SocketContract;
using MessageHandling;

namespace MessageHandlers.RecoveredConnection
{
    internal class RecoveredConnectionHandler : MessageHandlerBase
    {
        public RecoveredConnectionHandler()
        {
            SetMessageType(MessageType.RecoveredConnection);
        }

        public override void Handle(SocketPackage socketPackage)
        {
            eventAggregator.GetEvent<RecoveredConnectionEvent>().Publish();
        }
    }
}
