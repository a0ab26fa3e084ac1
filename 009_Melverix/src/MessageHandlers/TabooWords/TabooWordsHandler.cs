/*
 * Deserializes a taboo-words message and hands its word list to listeners through TabooWordsEvent.
 * Nothing is stored locally and no timestamp is checked.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract;
using SocketPackageHandling;

namespace MessageHandlers.TabooWords
{
    internal class TabooWordsHandler : SocketPackageHandler
    {
        public TabooWordsHandler()
        {
            SetMessageType(MessageType.TabooWords);
        }

        public override void Handle(IPackage package)
        {
            var message = Newtonsoft.Json.JsonConvert.DeserializeObject<TabooWordsMessage>(package.Content);
            var content = message.Content;

            // The list is passed on as received, with no filtering here.
            EventBus.GetEvent<TabooWordsEvent>().Publish(new TabooWordsEventArgs(content.TabooWords));
        }
    }
}
