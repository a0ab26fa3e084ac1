/*
 * Builds a client SessionContext from a session-created message and registers it. Handle
 * deserializes the package and requires the owning customer context to exist already. It maps the
 * session DTO and wires in the customer, the optional serving staff, the optional transfer target
 * and each entry of StaffContextList. Finally it adds the session to SessionContextService and
 * points the customer at it.
 */
using AutoMapper;
using Newtonsoft.Json;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.SocketContract;

namespace Handlers.SessionCreated
{
    /// <summary>
    /// 会话创建消息发送时间: 会话创建时
    /// </summary>
    internal class SessionCreatedHandler : SocketPackageHandling.SocketPackageHandler
    {
        public SessionCreatedHandler() {
            SetMessageType(MessageType.SessionCreated);
        }

        public override void Handle(IPackage package) {
            var message = JsonConvert.DeserializeObject<SessionCreatedMessage>(package.Content);
            var messageContent = message.Content;

            var sessionContextDto = messageContent.SessionContext;

            var customerContext = CustomerContextService.GetCustomerContext(sessionContextDto.CustomerId);
            // Without a known customer the session is discarded entirely rather than stored with a
            // null customer.
            if (null == customerContext) {
                return;
            }
            
            var sessionContext = ObjectMapper.Map<SessionContext>(sessionContextDto);
            sessionContext.CustomerContext = customerContext;

            if (sessionContextDto.StaffId.HasValue) {
                sessionContext.StaffContext = StaffContextService.GetStaffContext(sessionContextDto.StaffId.Value);
            }

            if (sessionContextDto.TransferTargetStaffId.HasValue) {
                sessionContext.TransferTargetStaffContext = StaffContextService.GetStaffContext(sessionContextDto.TransferTargetStaffId.Value);
            }

            if (sessionContextDto.StaffContextList!=null &&sessionContextDto.StaffContextList.Count > 0){
                foreach (var staffContext in sessionContextDto.StaffContextList){
                    // Each entry is resolved through the staff service and appended as returned,
                    // so the list keeps the DTO's order.
                    sessionContext.StaffContextList.Add(StaffContextService.GetStaffContext(staffContext));
                }
            }

            // No LastUpdatedTime check is made, so a repeated message maps the session and calls
            // AddSession again.
            SessionContextService.AddSession(sessionContext);
            customerContext.SessionContext = sessionContext;
        }
    }
}
