/*
 * Updates a staff member's online flag and working status from a server push and announces the
 * change. Handle looks up the staff context, drops messages whose SentTime is not newer than
 * LastUpdatedTime, stamps the new time, and returns if neither field differs. Otherwise it writes
 * both fields and the change time and publishes StaffStatusChangedEvent with the old and new
 * status.
 */
using Newtonsoft.Json;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.SocketContract;

namespace Handlers.StaffStatusChanged
{
    internal class StaffStatusChangedHandler : SocketPackageHandling.SocketPackageHandler
    {
        public StaffStatusChangedHandler() {
            SetMessageType(MessageType.StaffStatusChanged);
        }

        public override void Handle(IPackage package) {
            var message = JsonConvert.DeserializeObject<StaffStatusChangedMessage>(package.Content);
            var messageContent = message.Content;

            var staffContext = StaffContextService.GetStaffContext(messageContent.StaffId);
            if (null == staffContext) {
                return;
            }

            if (staffContext.LastUpdatedTime >= message.SentTime) {
                return;
            }

            // 更新最后更新时间
            staffContext.LastUpdatedTime = message.SentTime;

            var oldStatus = staffContext.Status;
            // Nothing changes when both the status and the online flag are the same.
            if (oldStatus == messageContent.Status && staffContext.Online == messageContent.Online) {
                return;
            }

            // 更新工作状态
            staffContext.Online = messageContent.Online;
            // A change in Online alone still publishes the event, with the old and new status
            // equal.
            staffContext.Status = messageContent.Status;
            // 更新状态变更时间
            staffContext.StatusChangedTime = messageContent.StatusChangedTime;

            // 发送客服状态更改通知
            EventBus.GetEvent<StaffStatusChangedEvent>().Publish(new StaffStatusChangedEventArgs(staffContext, oldStatus, staffContext.Status));
        }
    }
}
