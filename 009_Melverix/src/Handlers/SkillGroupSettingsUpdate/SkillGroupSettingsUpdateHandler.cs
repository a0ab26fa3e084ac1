/*
 * Applies pushed skill group settings. When Settings is present, it maps them into
 * ServiceUnity.SkillGroup.Settings, reloads the skill groups, then publishes
 * SkillGroupSettingsUpdatedEvent. A message without Settings changes nothing.
 */
using AutoMapper;
using Newtonsoft.Json;
using Prism.Events;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.SocketContract;

namespace Handlers.SkillGroupSettingsUpdate
{
    internal class SkillGroupSettingsUpdateHandler : SocketPackageHandling.SocketPackageHandler
    {
        public SkillGroupSettingsUpdateHandler() {
            SetMessageType(MessageType.SkillGroupCustomerFillInFieldBeforeStartUpdated);
        }

        public override void Handle(IPackage package) {
            var message = JsonConvert.DeserializeObject<UpdateSkillGroupSettingsMessage>(package.Content);
            var messageContent = message.Content;

            if (messageContent.Settings != null) {
                // Settings are assigned before LoadSkillGroup runs, and subscribers are notified
                // only after both steps.
                ServiceUnity.SkillGroup.Settings = ObjectMapper.Map<SkillGroupSettings>(messageContent.Settings);
                ServiceUnity.SkillGroup.LoadSkillGroup();
                EventBus.GetEvent<SkillGroupSettingsUpdatedEvent>().Publish();
            }
        }
    }
}
