/*
 * Stores one error reported by a client: when it was reported, which IP sent it, the optional site
 * code and staff ID, a message of up to 500 characters and a detail text.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    public class ClientException
    {
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// 上报时间。由相应的客户端服务器时间。
        /// </summary>
        [Required]
        public DateTime ReportTime { get; set; }

        /// <summary>
        /// 报告该异常的客户端的IP地址
        /// </summary>
        [MaxLength(15)]
        [Required]
        public string IP { get; set; }

        /// <summary>
        /// 报告该异常的客户端的站点代码。如果代码末包含站点，则为空。
        /// </summary>
        [MaxLength(100)]
        public string SiteCode { get; set; }

        /// <summary>
        /// 报告该异常的客服（坐席）的ID
        /// </summary>
        public Guid? StaffId { get; set; }

        [MaxLength(500)]
        public string Message { get; set; }

        /// <summary>
        /// Detail has no MaxLength, so it can carry the full report beyond the 500-character limit
        /// on Message.
        /// </summary>
        public string Detail { get; set; }

        /// <summary>
        /// Unlike the other models, this constructor leaves Id at Guid.Empty, so a key has to be
        /// assigned elsewhere before the record is stored.
        /// </summary>
        public ClientException()
        {

        }
    }
}
