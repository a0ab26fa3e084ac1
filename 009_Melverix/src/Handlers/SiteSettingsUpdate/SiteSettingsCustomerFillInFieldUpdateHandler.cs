/*
 * Replaces the site-wide pre-start customer fill-in field settings when the server pushes new
 * ones. The DTO settings are mapped into
 * LocalContextService.SiteSettings_CustomerFillInFieldBeforeStart, and
 * SiteSettings_CustomerFillInFieldBeforeStartUpdatedEvent is published without arguments.
 */
using AutoMapper;
using Newtonsoft.Json;
using Prism.Events;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.SocketContract;

namespace Handlers.SiteSettingsUpdate
{
    internal class SiteSettingsCustomerFillInFieldUpdateHandler : SocketPackageHandling.SocketPackageHandler
    {
        public SiteSettingsCustomerFillInFieldUpdateHandler() {
            SetMessageType(MessageType.SiteSettingsCustomerFillInFieldBeforeStartUpdated);
        }

        public override void Handle(IPackage package) {
            var message = JsonConvert.DeserializeObject<UpdateSiteSettings_CustomerFillInFieldBeforeStartMessage>(package.Content);
            var messageContent = message.Content;

            // A message with null Settings is ignored entirely, so the previous settings stay and
            // no event fires. There is no SentTime check.
            if (messageContent.Settings != null) {
                ServiceUnity.LocalContextService.SiteSettings_CustomerFillInFieldBeforeStart = ObjectMapper.Map<SiteSettings_CustomerFillInFieldBeforeStart>(messageContent.Settings);
                EventBus.GetEvent<SiteSettings_CustomerFillInFieldBeforeStartUpdatedEvent>().Publish();
            }
        }
    }
}
