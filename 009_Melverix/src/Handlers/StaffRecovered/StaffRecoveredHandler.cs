/*
 * Restores a staff context reported as recovered. The DTO is mapped, then added to
 * StaffContextService only if no context with that staff id is registered yet.
 */
using AutoMapper;
using Newtonsoft.Json;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.SocketContract;

namespace Handlers.StaffRecovered
{
    internal class StaffRecoveredHandler : SocketPackageHandling.SocketPackageHandler
    {
        public StaffRecoveredHandler() {
            SetMessageType(MessageType.StaffRecovered);
        }

        public override void Handle(IPackage package) {
            var message = JsonConvert.DeserializeObject<StaffRecoveredMessage>(package.Content);
            var messageContent = message.Content;

            // Mapping runs even when the staff is already present; the mapped object is then
            // dropped and the existing context stays untouched.
            var staffContext = ObjectMapper.Map<StaffContext>(messageContent.StaffContext);
            if (!StaffContextService.ContainsStaffContext(messageContent.StaffContext.Staff.Id)) {
                StaffContextService.AddStaffContext(staffContext);
            }
        }
    }
}
