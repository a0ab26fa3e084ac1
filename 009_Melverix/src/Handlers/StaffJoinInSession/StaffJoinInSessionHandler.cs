/*
 * Adds a staff member to a session when the server reports the join. Handle finds the session and
 * drops the message unless its SentTime is newer than LastUpdatedTime. It then stamps that time,
 * looks up the staff by id and calls StaffJoin on the session.
 */
using Newtonsoft.Json;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.SocketContract;

namespace Handlers.StaffJoinInSession
{
    internal class StaffJoinInSessionHandler : SocketPackageHandling.SocketPackageHandler
    {
        public StaffJoinInSessionHandler() {
            SetMessageType(MessageType.StaffJoinInSession);
        }

        public override void Handle(IPackage package) {
            var message = JsonConvert.DeserializeObject<StaffJoinInSessionMessage>(package.Content);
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

            sessionContext.StaffJoin(staffContext);
        }
    }
}
