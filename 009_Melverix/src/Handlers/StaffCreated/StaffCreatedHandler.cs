/*
 * Registers a newly created staff member: the StaffContext DTO from the message is mapped to a
 * client StaffContext and passed to StaffContextService.AddStaffContext. Unlike the
 * recovered-staff handler, it makes no existence or timestamp check first.
 */
using AutoMapper;
using Newtonsoft.Json;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.SocketContract;

namespace Handlers.StaffCreated
{
    internal class StaffCreatedHandler : SocketPackageHandling.SocketPackageHandler
    {
        public StaffCreatedHandler() {
            SetMessageType(MessageType.StaffCreated);
        }

        public override void Handle(IPackage package) {
            var message = JsonConvert.DeserializeObject<StaffCreatedMessage>(package.Content);
            var messageContent = message.Content;

            var staffContext = ObjectMapper.Map<StaffContext>(messageContent.StaffContext);
            StaffContextService.AddStaffContext(staffContext);
        }
    }
}
