/*
 * On a SkillGroupUpdated package, reloads skill groups through
 * ServiceUnity.SkillGroup.LoadSkillGroup. The package content is ignored, and no event is
 * published here.
 */
using Newtonsoft.Json;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.SocketContract;

namespace Handlers.SkillGroupLoad
{
    internal class SkillGroupLoadHandler : SocketPackageHandling.SocketPackageHandler
    {
        public SkillGroupLoadHandler() {
            SetMessageType(MessageType.SkillGroupUpdated);
        }

        public override void Handle(IPackage package) {
            ServiceUnity.SkillGroup.LoadSkillGroup();
        }
    }
}
