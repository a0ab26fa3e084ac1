/*
 * Holds a staff member's reminder preferences as nine independent flags, keyed by a staff Guid.
 */
using Melverix.Linkup.Server.Models;
using System;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models.Dto
{
    /// <summary>
    /// 客服个人设置提醒输入Dto。
    /// </summary>
    public class StaffPersonalSettings_RemindInDto : BaseInModelDto
    {
        public Guid StaffId { get; set; }
        /// <summary>
        /// The flags form a grid of three events (new customer, new message, new session) by three
        /// channels (bubble, show view, sound); each is set on its own.
        /// </summary>
        public bool NewCustomer_Bubble { get; set; }
        public bool NewCustomer_ShowView { get; set; }
        public bool NewCustomer_Sound { get; set; }
        public bool NewMessage_Bubble { get; set; }
        public bool NewMessage_ShowView { get; set; }
        public bool NewMessage_Sound { get; set; }
        public bool NewSession_Bubble { get; set; }
        public bool NewSession_ShowView { get; set; }
        public bool NewSession_Sound { get; set; }
    }
}
