/*
 * Response snapshot of a session: customer and staff online state, session status, dialog
 * messages, and the ids of removed messages.
 */
using System;
using System.Collections.Generic;

namespace Melverix.Linkup.ApiContract.CustomerVisiting
{
    public class GetSessionStatusResult
    {
        /// <summary>
        /// 当前选择的客户 UI 语言
        /// </summary>
        public string CustomerUILanguage { get; set; }

        public Melverix.Linkup.Infrastructure.EnumCustomerOnlineStatus CustomerStatus { get; set; }
        public bool StaffOnline { get; set; }
        public bool CustomerOnline { get; set; }
        public Guid? SessionId { get; set; }
        public Melverix.Linkup.Infrastructure.EnumSessionStatus Status { get; set; }

        /// <summary>
        /// DialogList has no initializer, so it can be null, unlike RemovedDialogMessageList.
        /// </summary>
        public List<DialogMessageInSessionContextDtoForCustomer> DialogList { get; set; }

        public Guid? StaffId { get; set; }

        public bool NewMessageAlert { get; set; }

        /// <summary>
        /// Starts as an empty list rather than null, so callers can add to it or enumerate it
        /// directly.
        /// </summary>
        public List<Guid> RemovedDialogMessageList { get; set; } = new List<Guid>();
    }
}
