/*
 * Turns a dialog message received over the socket into a client DialogMessage for its session.
 * Handle deserializes the JSON, finds the session context, and acts only when the session's
 * messages are loaded or loading. It maps the DTO and attaches staff and customer contexts looked
 * up by their optional ids. A loaded session gets the message pushed after a staleness check
 * against LastUpdatedTime, while a loading session buffers it in DialogMessageLoadingBuffer.
 */
using System.Security.Principal;
using AutoMapper;
using Newtonsoft.Json;
using Prism.Events;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.SocketContract;

namespace Handlers.DialogMessageReceived
{
    internal class DialogMessageHandler : SocketPackageHandling.SocketPackageHandler
    {
        public DialogMessageHandler() {
            SetMessageType(MessageType.DialogMessageReceived);
        }

        public override void Handle(IPackage package) {
            var message = JsonConvert.DeserializeObject<DialogMessageMessage>(package.Content);
            var dialogMessage = message.Content.DialogMessage;

            var sessionContext = SessionContextService.GetSessionContext(dialogMessage.SessionId);
            if (null == sessionContext) {
                return;
            }

            if (sessionContext.DialogMessageLoadedSuccessful || sessionContext.DialogMessageLoading) {
                var dm = ObjectMapper.Map<DialogMessage>(dialogMessage);
                if (dialogMessage.StaffId.HasValue) {
                    // Whatever the staff service returns is assigned as is, with no null check,
                    // unlike the session lookup above.
                    dm.StaffContext = StaffContextService.GetStaffContext(dialogMessage.StaffId.Value);
                }

                if (dialogMessage.CustomerId.HasValue) {
                    dm.CustomerContext = CustomerContextService.GetCustomerContext(dialogMessage.CustomerId.Value);
                }

                if (sessionContext.DialogMessageLoadedSuccessful) {
                    // A SentTime equal to LastUpdatedTime is treated as already applied and
                    // dropped.
                    if (sessionContext.LastUpdatedTime >= message.SentTime) {
                        return;
                    }

                    // 更新最后更新时间
                    sessionContext.LastUpdatedTime = message.SentTime;

                    // 推送消息
                    sessionContext.PushMessage(dm);
                }
                else if (sessionContext.DialogMessageLoading) {
                    // Buffered messages skip the staleness check and do not move LastUpdatedTime.
                    sessionContext.DialogMessageLoadingBuffer.Add(dm);
                }
            }
        }
    }
}
