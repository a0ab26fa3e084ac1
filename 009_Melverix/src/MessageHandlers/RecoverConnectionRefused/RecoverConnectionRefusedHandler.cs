/*
 * Converts a recover-connection-refused package into a RecoverConnectionRefusedEvent on the event
 * aggregator. Only the message text from the content is passed along, and the handler keeps no
 * state.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.SocketContract;
using MessageHandling;

namespace MessageHandlers.RecoverConnectionRefused
{
    internal class RecoverConnectionRefusedHandler : MessageHandlerBase
    {
        public RecoverConnectionRefusedHandler()
        {
            // The constructor fixes the message type this instance answers.
            SetMessageType(MessageType.RecoverConnectionRefused);
        }

        public override void Handle(SocketPackage socketPackage)
        {
            var message = Newtonsoft.Json.JsonConvert.DeserializeObject<RecoverConnectionRefusedMessage>(socketPackage.Content);

            eventAggregator.GetEvent<RecoverConnectionRefusedEvent>().Publish(new RecoverConnectionRefusedEventArgs()
            {
                Message = message.Content.Message
            });
        }
    }
}
