/*
 * Returns the same nine reminder flags and staff Guid as the input DTO, on BaseOutModelDto.
 */
using Melverix.Linkup.Server.Models;
using System;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models.Dto
{
    /// <summary>
    /// 客服个人设置提醒输出Dto。
    /// </summary>
    public class StaffPersonalSettings_RemindOutDto : BaseOutModelDto
    {
        public Guid StaffId { get; set; }
        /// <summary>
        /// Each event has its own bubble, show view and sound flag, so enabling sound for new
        /// messages leaves new customers and sessions unchanged.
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
