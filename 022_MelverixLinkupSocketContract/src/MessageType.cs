/*
 * Lists every kind of package, grouped by comment into connection, session, staff, customer and
 * settings messages. No member sets a value, so each takes its position counted from zero:
 * EmptyMessage is 0, Connect is 1, Connected is 2. Inserting, removing or moving a member changes
 * the number of every member after it. That matters wherever a MessageType is stored, compared or
 * sent as a number.
 */
namespace Melverix.Linkup.SocketContract
{
    /// <summary>
    /// Type of a socket/http package; the handlers are chosen by it.
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// The default value of the enum, so a MessageType that was never set reads as
        /// EmptyMessage.
        /// </summary>
        EmptyMessage,

        // 连接
        Connect,
        Connected,
        ConnectRefused,
        RecoverConnection,
        RecoveredConnection,
        RecoverConnectionRefused,
        Heartbeat,
        AckToServer,
        AckToStaff,
        RandomNumber,
        RandomNumberResult,
        SystemMaintenance,
        TabooWords,

        // 会话
        DialogMessage,
        DialogMessageReceived,
        DialogMessageRemoved,
        DialogMessageTranslated,
        SessionCreated,
        SessionStatusChanged,
        SessionRemoved,
        LeaveMessageSessionCreated,
        OutOfFakeCustomerWaitingQueueReceived,
        UpdateUnProcessedLeaveMessageCountReceived,

        // 坐席
        StaffCreated,
        StaffUpdated,
        StaffRecovered,
        StaffStatusChanged,
        StaffJoinInSession,
        StaffExitSession,

        // 访客
        CustomerOnline,
        CustomerUpdated,
        CustomerStatusChanged,
        CustomerTyping,
        CustomerLanguageUpdated,
        CustomerUILanguageUpdated,
        CustomerRemarkUpdated,
        CustomerLastSessionMissingChanged,
        ExternalDataUpdated,
        CustomerWebpageVisitationTrackReceived,

        // 设置
        SkillGroupUpdated,
        SkillGroupCustomerFillInFieldBeforeStartUpdated,
        SiteSettingsCustomerFillInFieldBeforeStartUpdated
    }
}
