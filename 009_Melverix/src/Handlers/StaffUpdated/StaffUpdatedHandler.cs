/*
 * Replaces the Staff object of an existing staff context with the one mapped from the message.
 * Unknown staff ids are ignored.
 */
using Newtonsoft.Json;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.SocketContract;
using AutoMapper;

namespace Handlers.StaffUpdated
{
    internal class StaffUpdatedHandler : SocketPackageHandling.SocketPackageHandler
    {
        public StaffUpdatedHandler() {
            SetMessageType(MessageType.StaffUpdated);
        }

        public override void Handle(IPackage package) {
            var message = JsonConvert.DeserializeObject<StaffUpdatedMessage>(package.Content);
            var messageContent = message.Content;

            // Mapping happens first because the lookup uses the mapped Staff's Id. With no
            // SentTime check, messages are applied in arrival order.
            var staff = ObjectMapper.Map<Staff>(messageContent.Staff);
            var staffContext = StaffContextService.GetStaffContext(staff.Id);
            if (null == staffContext) {
                return;
            }

            staffContext.Staff = staff;
        }
    }
}
