/*
 * Reacts to a RecoveredConnection package by publishing RecoveredConnectionMessageUpdatedEvent,
 * with no payload, through the inherited eventAggregator. The package contents are never read.
 */
using MessageHandling;
using Prism.Events;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.SocketContract;

namespace Handlers.RecoveredConnection
{
    internal class RecoveredConnectionMessageHandler : MessageHandlerBase
    {
        public RecoveredConnectionMessageHandler() {
            SetMessageType(MessageType.RecoveredConnection);
        }

        public override void Handle(SocketPackage socketPackage) {
            // 通知重新连接
            eventAggregator.GetEvent<RecoveredConnectionMessageUpdatedEvent>().Publish();
        }
    }
}
