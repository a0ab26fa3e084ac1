/*
 * Defines the customer-related push messages and their content types. Each message class fixes its
 * MessageType in its constructor and starts with an empty content object; none requests an
 * acknowledgement. Most contents name the customer by CustomerId and carry only the changed
 * fields. CustomerOnline instead carries a whole CustomerContextDto, CustomerTyping is keyed by
 * SessionId, and the visitation track wraps the server DTO as it is.
 */
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract.Messages;
using System;

namespace Melverix.Linkup.SocketContract
{
    public class CustomerOnlineMessage : MessageBase
    {
        public CustomerOnlineMessage() : base(MessageType.CustomerOnline) { }

        public CustomerOnlineContent Content { get; set; } = new CustomerOnlineContent();
    }

    public class CustomerUpdatedMessage : MessageBase
    {
        public CustomerUpdatedMessage() : base(MessageType.CustomerUpdated) { }

        public CustomerUpdatedContent Content { get; set; } = new CustomerUpdatedContent();
    }

    public class CustomerStatusChangedMessage : MessageBase
    {
        public CustomerStatusChangedMessage() : base(MessageType.CustomerStatusChanged) { }

        public CustomerStatusChangedContent Content { get; set; } = new CustomerStatusChangedContent();
    }

    public class CustomerTypingMessage : MessageBase
    {
        public CustomerTypingMessage() : base(MessageType.CustomerTyping) { }

        public CustomerTypingContent Content { get; set; } = new CustomerTypingContent();
    }

    public class CustomerLanguageUpdatedMessage : MessageBase
    {
        public CustomerLanguageUpdatedMessage() : base(MessageType.CustomerLanguageUpdated) { }

        public CustomerLanguageUpdatedContent Content { get; set; } = new CustomerLanguageUpdatedContent();
    }

    public class CustomerUILanguageUpdatedMessage : MessageBase
    {
        public CustomerUILanguageUpdatedMessage() : base(MessageType.CustomerUILanguageUpdated) { }

        public CustomerUILanguageUpdatedContent Content { get; set; } = new CustomerUILanguageUpdatedContent();
    }

    public class CustomerRemarkUpdatedMessage : MessageBase
    {
        public CustomerRemarkUpdatedMessage() : base(MessageType.CustomerRemarkUpdated) { }

        public CustomerRemarkUpdatedContent Content { get; set; } = new CustomerRemarkUpdatedContent();
    }

    public class CustomerLastSessionMissingChangedMessage : MessageBase
    {
        public CustomerLastSessionMissingChangedMessage() : base(MessageType.CustomerLastSessionMissingChanged) { }

        public CustomerLastSessionMissingChangedContent Content { get; set; } = new CustomerLastSessionMissingChangedContent();
    }

    public class CustomerExternalDataUpdatedMessage : MessageBase
    {
        /// <summary>
        /// The enum member here is ExternalDataUpdated, without the Customer prefix of the class
        /// name. A search for a matching name won't find it.
        /// </summary>
        public CustomerExternalDataUpdatedMessage() : base(MessageType.ExternalDataUpdated) { }

        public CustomerExternalDataUpdatedContent Content { get; set; } = new CustomerExternalDataUpdatedContent();
    }

    public class CustomerWebpageVisitationTrackMessage : MessageBase
    {
        /// <summary>
        /// Paired with CustomerWebpageVisitationTrackReceived, whose name also differs from the
        /// class name.
        /// </summary>
        public CustomerWebpageVisitationTrackMessage() : base(MessageType.CustomerWebpageVisitationTrackReceived) { }

        public CustomerWebpageVisitationTrackContent Content { get; set; } = new CustomerWebpageVisitationTrackContent();
    }
}

namespace Melverix.Linkup.SocketContract.Messages
{
    public class CustomerOnlineContent
    {
        /// <summary>
        /// The whole customer context, unlike the other contents, which carry single fields.
        /// </summary>
        public CustomerContextDto CustomerContext { get; set; }
    }

    public class CustomerUpdatedContent
    {
        public Guid CustomerId { get; set; }

        /// <summary>
        /// Name and Remark travel together here. CustomerRemarkUpdated carries Remark on its own.
        /// </summary>
        public string Name { get; set; }

        public string Remark { get; set; }
    }

    public class CustomerStatusChangedContent
    {
        public Guid CustomerId { get; set; }

        /// <summary>
        /// Online and Status are sent side by side. StatusChangedTime is nullable, so a change may
        /// arrive without a time.
        /// </summary>
        public bool Online { get; set; }

        public EnumCustomerOnlineStatus Status { get; set; }

        public DateTime? StatusChangedTime { get; set; }

        /// <summary>
        /// CustomerLastSessionMissingChanged carries the same flag, so it can arrive by either
        /// message.
        /// </summary>
        public bool LastSessionMissing { get; set; }
    }

    public class CustomerTypingContent
    {
        /// <summary>
        /// Keyed by session, not by customer, unlike the other contents here.
        /// </summary>
        public Guid SessionId { get; set; }

        /// <summary>
        /// 访客正在输入的内容
        /// </summary>
        public string Content { get; set; }
    }

    public class CustomerLanguageUpdatedContent
    {
        public Guid CustomerId { get; set; }

        /// <summary>
        /// Two languages: the language of the customer's content and the language to translate that
        /// content into.
        /// </summary>
        public string ContentLanguage { get; set; }

        public string TranslateContentToLanguage { get; set; }
    }

    public class CustomerUILanguageUpdatedContent
    {
        public Guid CustomerId { get; set; }

        /// <summary>
        /// A single language string, kept apart from the two content languages of
        /// CustomerLanguageUpdated.
        /// </summary>
        public string CustomerUILanguage { get; set; }
    }

    public class CustomerRemarkUpdatedContent
    {
        public Guid CustomerId { get; set; }

        public string Remark { get; set; }
    }

    public class CustomerLastSessionMissingChangedContent
    {
        public Guid CustomerId { get; set; }

        public bool LastSessionMissing { get; set; }
    }

    public class CustomerExternalDataUpdatedContent
    {
        public Guid CustomerId { get; set; }

        public string ExternalId { get; set; }

        public string ExternalName { get; set; }

        public string ExternalData { get; set; }
    }

    public class CustomerWebpageVisitationTrackContent
    {
        public CustomerWebpageVisitationTrackOutDto WebpageVisitationTrack { get; set; }
    }
}
