/*
 * Describes a customer's status as plain settable properties: customer and staff online flags, a
 * status enum, session id, staff nickname, chat, page and message flags, a highest dialog serial
 * number and UI language. CustomerLoginResult creates an empty instance, so until set the bools
 * are false, SessionId is Guid.Empty, strings are null and the number is 0.
 */
using System;
using Melverix.Linkup.Infrastructure;

namespace Melverix.Linkup.ApiContract.CustomerVisiting
{
    /// <summary>
    /// 平台端的访客状态数据对象。
    /// </summary>
    public class CustomerStatusDto
    {
        public bool StaffOnline { get; set; }

        public bool Online { get; set; }

        public Infrastructure.EnumCustomerOnlineStatus Status { get; set; }

        public Guid SessionId { get; set; }

        public string StaffNickName { get; set; }

        public bool CurrentLoginHadChat { get; set; }

        public bool MiniWebChatPageExpand { get; set; }

        public bool NewMessage { get; set; }

        public int HighestDialogSerialNumber { get; set; }

        public string CustomerUILanguage { get; set; }
    }
}
