/*
 * Removes a staff member from a session when the server reports the exit. Handle finds the session
 * and drops the message unless its SentTime is newer than LastUpdatedTime. It then stamps that
 * time, looks up the staff by id and calls StaffExit on the session.
 */
using Newtonsoft.Json;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.SocketContract;

namespace Handlers.StaffExitSession
{
    internal class StaffExitSessionHandler : SocketPackageHandling.SocketPackageHandler
    {
        public StaffExitSessionHandler() {
            SetMessageType(MessageType.StaffExitSession);
        }

        public override void Handle(IPackage package) {
            var message = JsonConvert.DeserializeObject<StaffExitSessionMessage>(package.Content);
            var messageContent = message.Content;

            var sessionContext = SessionContextService.GetSessionContext(messageContent.SessionId);
            if (null == sessionContext) {
                return;
            }

            if (sessionContext.LastUpdatedTime >= message.SentTime) {
                return;
            }

            // 更新最后更新时间
            sessionContext.LastUpdatedTime = message.SentTime;

            // LastUpdatedTime is advanced before this lookup, so an unknown staff id still
            // consumes the timestamp and blocks older messages.
            var staffContext = StaffContextService.GetStaffContext(messageContent.StaffId);
            if (null == staffContext) {
                return;
            }

            sessionContext.StaffExit(staffContext);
        }
    }
}
