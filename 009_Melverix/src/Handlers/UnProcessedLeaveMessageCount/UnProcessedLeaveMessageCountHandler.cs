/*
 * Forwards the unprocessed leave-message count from the server. The package is deserialized, and
 * its Content.Count is published in UpdateUnProcessedLeaveMessageCountEventArgs on
 * UpdateUnProcessedLeaveMessageCountEvent. Nothing is stored here, and there is no staleness
 * check.
 */
using AutoMapper;
using Newtonsoft.Json;
using Prism.Events;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.SocketContract;
using Dto=Melverix.Linkup.Server.Models.Dto;

namespace Handlers.UnProcessedLeaveMessageCount
{
    internal class UnProcessedLeaveMessageCountHandler : SocketPackageHandling.SocketPackageHandler
    {
        public UnProcessedLeaveMessageCountHandler() {
            SetMessageType(MessageType.UpdateUnProcessedLeaveMessageCountReceived);
        }

        public override void Handle(IPackage package) {
            var message = JsonConvert.DeserializeObject<UpdateUnProcessedLeaveMessageCountMessage>(package.Content);
            EventBus.GetEvent<UpdateUnProcessedLeaveMessageCountEvent>().Publish(new UpdateUnProcessedLeaveMessageCountEventArgs(message.Content.Count));
        }
    }
}
