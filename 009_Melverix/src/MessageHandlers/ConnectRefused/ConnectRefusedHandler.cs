/*
 * Turns a connect-refused socket package into a ConnectRefusedEvent on the event aggregator. Only
 * the refusal text from the message content is carried along, and no other state is touched.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.SocketContract;
using MessageHandling;

namespace MessageHandlers.ConnectRefused
{
    internal class ConnectRefusedHandler : MessageHandlerBase
    {
        public ConnectRefusedHandler()
        {
            // The constructor fixes which message type this handler answers.
            SetMessageType(MessageType.ConnectRefused);
        }

        public override void Handle(SocketPackage socketPackage)
        {
            var message = Newtonsoft.Json.JsonConvert.DeserializeObject<ConnectRefusedMessage>(socketPackage.Content);

            eventAggregator.GetEvent<ConnectRefusedEvent>().Publish(new ConnectRefusedEventArgs()
            {
                Message = message.Content.Message
            });
        }
    }
}
