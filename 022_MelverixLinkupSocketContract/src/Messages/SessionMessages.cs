/*
 * Defines the session and dialog socket messages. Each message class fixes its MessageType through
 * the MessageBase constructor and carries one Content object, created at construction, so it is
 * non-null until replaced. SocketPackage.SetContent takes the type and the acknowledgement flag
 * from such a message and serializes the whole message to JSON, Content included. Because of that,
 * the property names here are what goes over the wire. The content classes are plain property bags
 * split across the Messages and Mini namespaces, and several message types reuse SessionIdContent
 * and CountContent.
 */
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract.Messages;
using Melverix.Linkup.SocketContract.Mini;
using System;

namespace Melverix.Linkup.SocketContract
{
    /// <summary>
    /// 对话消息：坐席发出（DialogMessage，需要应答），服务端推送（DialogMessageReceived）
    /// </summary>
    public class DialogMessageMessage : MessageBase
    {
        /// <summary>
        /// This is the only message in this file built with a second base argument of true.
        /// SocketPackage.SetContent later copies the message's NeedAck into the package.
        /// </summary>
        public DialogMessageMessage() : base(MessageType.DialogMessage, true) { }

        public DialogMessageContent Content { get; set; } = new DialogMessageContent();
    }

    public class DialogMessageRemovedMessage : MessageBase
    {
        public DialogMessageRemovedMessage() : base(MessageType.DialogMessageRemoved) { }

        public DialogMessageRemovedContent Content { get; set; } = new DialogMessageRemovedContent();
    }

    public class DialogMessageTranslatedContentMessage : MessageBase
    {
        public DialogMessageTranslatedContentMessage() : base(MessageType.DialogMessageTranslated) { }

        public DialogMessageTranslatedContent Content { get; set; } = new DialogMessageTranslatedContent();
    }

    public class SessionCreatedMessage : MessageBase
    {
        public SessionCreatedMessage() : base(MessageType.SessionCreated) { }

        public SessionCreatedContent Content { get; set; } = new SessionCreatedContent();
    }

    public class SessionStatusChangedMessage : MessageBase
    {
        public SessionStatusChangedMessage() : base(MessageType.SessionStatusChanged) { }

        public SessionStatusChangedContent Content { get; set; } = new SessionStatusChangedContent();
    }

    public class SessionRemovedMessage : MessageBase
    {
        public SessionRemovedMessage() : base(MessageType.SessionRemoved) { }

        public SessionRemovedContent Content { get; set; } = new SessionRemovedContent();
    }

    public class LeaveMessageSessionCreatedMessage : MessageBase
    {
        public LeaveMessageSessionCreatedMessage() : base(MessageType.LeaveMessageSessionCreated) { }

        public LeaveMessageSessionCreatedContent Content { get; set; } = new LeaveMessageSessionCreatedContent();
    }

    /// <summary>
    /// 客户被移出水军待接入队列
    /// </summary>
    public class OutOfFakeCustomerWaitingQueueMessage : MessageBase
    {
        public OutOfFakeCustomerWaitingQueueMessage() : base(MessageType.OutOfFakeCustomerWaitingQueueReceived) { }

        /// <summary>
        /// Reuses SessionIdContent, so only the session id is sent and the MessageType alone says
        /// what happened to it.
        /// </summary>
        public SessionIdContent Content { get; set; } = new SessionIdContent();
    }

    public class UpdateUnProcessedLeaveMessageCountMessage : MessageBase
    {
        public UpdateUnProcessedLeaveMessageCountMessage() : base(MessageType.UpdateUnProcessedLeaveMessageCountReceived) { }

        /// <summary>
        /// Carries a bare number, and the message type alone tells the receiver what was counted.
        /// </summary>
        public CountContent Content { get; set; } = new CountContent();
    }
}

namespace Melverix.Linkup.SocketContract.Mini
{
    public class DialogMessageContent
    {
        public DialogMessageInSessionContextDto DialogMessage { get; set; } = new DialogMessageInSessionContextDto();
    }
}

namespace Melverix.Linkup.SocketContract.Messages
{
    public class DialogMessageRemovedContent
    {
        public Guid SessionId { get; set; }

        public Guid CustomerId { get; set; }

        public Guid DialogMessageId { get; set; }
    }

    public class DialogMessageTranslatedContent
    {
        public Guid SessionId { get; set; }

        /// <summary>
        /// Nullable, unlike CustomerId in DialogMessageRemovedContent, so a receiver must accept a
        /// translation event that has no customer.
        /// </summary>
        public Guid? CustomerId { get; set; }

        public Guid DialogMessageId { get; set; }

        public bool Translated { get; set; }

        public string ContentLanguage { get; set; }

        public string TranslatedContent { get; set; }

        public string TranslatedContentLanguage { get; set; }
    }

    public class SessionCreatedContent
    {
        /// <summary>
        /// Has no initializer, so it stays null unless the sender sets it, even though the
        /// enclosing message's Content is created at construction.
        /// </summary>
        public SessionContextDto SessionContext { get; set; }
    }

    public class SessionStatusChangedContent
    {
        public Guid SessionId { get; set; }

        public EnumSessionStatus Status { get; set; }

        /// <summary>
        /// Nullable, so a status change can arrive without a time.
        /// </summary>
        public DateTime? StatusChangedTime { get; set; }

        public Guid? TransferTargetStaffId { get; set; }

        public Guid? SkillGroupId { get; set; }

        /// <summary>
        /// The three numbered fields are sent as separate string properties rather than as a list.
        /// </summary>
        public string CustomerFillInFieldBeforeStart1 { get; set; }

        public string CustomerFillInFieldBeforeStart2 { get; set; }

        public string CustomerFillInFieldBeforeStart3 { get; set; }

        public bool InFakeCustomerWaitingQueue { get; set; }
    }

    public class SessionRemovedContent
    {
        public Guid SessionId { get; set; }

        public Guid CustomerId { get; set; }
    }

    public class LeaveMessageSessionCreatedContent
    {
        /// <summary>
        /// Like SessionContext above, this starts null.
        /// </summary>
        public SessionAndDialogMessageOutDto SessionAndDialogMessage { get; set; }
    }

    public class SessionIdContent
    {
        public Guid SessionId { get; set; }
    }

    public class CountContent
    {
        public int Count { get; set; }
    }
}
