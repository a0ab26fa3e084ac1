/*
 * Defines the staff socket messages: creation, recovery, update, online status change, and joining
 * or leaving a session. Each fixes its MessageType through the MessageBase constructor and holds a
 * Content object made at construction. Created and recovered share StaffContextContent, and join
 * and exit share SessionStaffContent, so a receiver tells each pair apart only by MessageType.
 */
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract.Messages;
using System;

namespace Melverix.Linkup.SocketContract
{
    public class StaffCreatedMessage : MessageBase
    {
        public StaffCreatedMessage() : base(MessageType.StaffCreated) { }

        public StaffContextContent Content { get; set; } = new StaffContextContent();
    }

    public class StaffRecoveredMessage : MessageBase
    {
        public StaffRecoveredMessage() : base(MessageType.StaffRecovered) { }

        public StaffContextContent Content { get; set; } = new StaffContextContent();
    }

    public class StaffUpdatedMessage : MessageBase
    {
        public StaffUpdatedMessage() : base(MessageType.StaffUpdated) { }

        public StaffUpdatedContent Content { get; set; } = new StaffUpdatedContent();
    }

    public class StaffStatusChangedMessage : MessageBase
    {
        public StaffStatusChangedMessage() : base(MessageType.StaffStatusChanged) { }

        public StaffStatusChangedContent Content { get; set; } = new StaffStatusChangedContent();
    }

    public class StaffJoinInSessionMessage : MessageBase
    {
        public StaffJoinInSessionMessage() : base(MessageType.StaffJoinInSession) { }

        public SessionStaffContent Content { get; set; } = new SessionStaffContent();
    }

    public class StaffExitSessionMessage : MessageBase
    {
        public StaffExitSessionMessage() : base(MessageType.StaffExitSession) { }

        public SessionStaffContent Content { get; set; } = new SessionStaffContent();
    }
}

namespace Melverix.Linkup.SocketContract.Messages
{
    public class StaffContextContent
    {
        /// <summary>
        /// Starts null. The created and recovered messages carry a full context here, while an
        /// update carries a StaffSimplifiedOutDto instead.
        /// </summary>
        public StaffContextDto StaffContext { get; set; }
    }

    public class StaffUpdatedContent
    {
        public StaffSimplifiedOutDto Staff { get; set; }
    }

    public class StaffStatusChangedContent
    {
        public Guid StaffId { get; set; }

        /// <summary>
        /// Sent alongside Status, so a receiver gets both a plain online flag and the detailed
        /// status.
        /// </summary>
        public bool Online { get; set; }

        public EnumStaffOnlineStatus Status { get; set; }

        /// <summary>
        /// Not nullable, unlike StatusChangedTime in SessionStatusChangedContent, so it is always
        /// sent, as DateTime.MinValue when left unset.
        /// </summary>
        public DateTime StatusChangedTime { get; set; }
    }

    public class SessionStaffContent
    {
        public Guid SessionId { get; set; }

        public Guid StaffId { get; set; }
    }
}
