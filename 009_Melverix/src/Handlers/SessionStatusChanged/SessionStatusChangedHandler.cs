/*
 * Applies a session status change pushed by the server. Handle finds the session, drops messages
 * whose SentTime is not newer than LastUpdatedTime, and stops if the status is unchanged.
 * Otherwise it stores the new status and time and resolves the transfer target when transferring.
 * It copies the skill group, the three pre-start customer fields and the fake-customer queue flag,
 * recomputes UnreadMessagesCount, and publishes SessionStatusChangedEvent with the previous
 * status.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.SocketContract;

namespace Handlers.SessionStatusChanged
{
    internal class SessionStatusChangedHandler : SocketPackageHandling.SocketPackageHandler
    {
        public SessionStatusChangedHandler() {
            SetMessageType(MessageType.SessionStatusChanged);
        }

        public override void Handle(IPackage package) {
            var message = JsonConvert.DeserializeObject<SessionStatusChangedMessage>(package.Content);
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

            // LastUpdatedTime is already stamped here, so a same-status message still blocks older
            // ones, yet it copies none of the fields below.
            if (sessionContext.Status == messageContent.Status) {
                return;
            }

            // Kept before overwriting so the event can report the transition.
            var oldStatus = sessionContext.Status;

            // 给会话的状态赋值
            sessionContext.Status = messageContent.Status;
            // 跟新会话状态的时间
            sessionContext.StatusChangedTime = messageContent.StatusChangedTime;

            // 如果会话在转接，
            if (messageContent.Status == EnumSessionStatus.Transfering){
                // 如果有转接目标客服ID
                if (messageContent.TransferTargetStaffId.HasValue) {
                    // 给会话转接目标客服对上下文赋值
                    var transferTargetStaffContext = StaffContextService.GetStaffContext(messageContent.TransferTargetStaffId.Value);
                    // An unknown target staff id leaves the previous TransferTargetStaffContext in
                    // place rather than clearing it.
                    if (null != transferTargetStaffContext) {
                        sessionContext.TransferTargetStaffContext = transferTargetStaffContext;
                    }
                }
            }

            // 组信息
            sessionContext.SkillGroupId = messageContent.SkillGroupId;
            // 对方发起会话必填项1-3
            sessionContext.CustomerFillInFieldBeforeStart1 = messageContent.CustomerFillInFieldBeforeStart1;
            sessionContext.CustomerFillInFieldBeforeStart2 = messageContent.CustomerFillInFieldBeforeStart2;
            sessionContext.CustomerFillInFieldBeforeStart3 = messageContent.CustomerFillInFieldBeforeStart3;
            // 是否在水军待接入队列
            sessionContext.InFakeCustomerWaitingQueue = messageContent.InFakeCustomerWaitingQueue;

            // 计算未读消息数量

            // 如果会话开始了，或者会话正在转接给当前客服，会话的未读消息数量置为-1
            if (sessionContext.Status == EnumSessionStatus.Normal 
                || (sessionContext.Status == EnumSessionStatus.Transfering && sessionContext.TransferTargetStaffContext == SystemState.StaffContext)) {
                // The transferring case applies only when the target equals
                // SystemState.StaffContext by ==. Statuses that match neither branch keep their
                // previous count.
                sessionContext.UnreadMessagesCount = -1;
            }
            
            // 如果会话正在接通且属于当前客服，会话要计算未读消息数量
            else if(sessionContext.Status == EnumSessionStatus.Waiting &&sessionContext.StaffContext == SystemState.StaffContext) {
                // 过滤没读的消息
                sessionContext.UnreadMessagesCount = sessionContext.DialogMessageList
                    .Count(c => (c.Value.CustomerId.HasValue && c.Value.Type == EnumDialogType.Normal)
                                || c.Value.Type == EnumDialogType.System);

                // The count covers normal messages with a CustomerId plus all system messages. For
                // example, two normal messages with a CustomerId, one normal message without one
                // and one system message give 3. A count of 0 is stored as -1, the same value used
                // above for started sessions.
                if (sessionContext.UnreadMessagesCount == 0) {
                    sessionContext.UnreadMessagesCount = -1;
                }
            }

            // 发出会话状态更改通知
            EventBus.GetEvent<SessionStatusChangedEvent>().Publish(
                new SessionStatusChangedEventArgs(sessionContext, oldStatus));
        }
    }
}
