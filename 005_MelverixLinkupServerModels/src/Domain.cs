/*
 * The top-level tenant record. Entities derived from BaseModel point to it through DomainId. It
 * limits how many sites and staff it may have, and holds contact details, a creation time, a
 * deletion flag and the latest staff login. Unlike the BaseModel types, it declares its own key
 * and has no DomainId.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 域。一个域拥有自己的站点与工作人员。但同一服务器上的域结构相同，统计汇总信息共用。一个域可以由多个站点。
    /// </summary>
    public class Domain
    {
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// 域名。允许包含字母、数字、下划线、连接符(-)、横杠(/)。
        /// </summary>
        [Required]
        [MaxLength(100)]
        public string Name { get; set; }

        /// <summary>
        /// 联系人姓名，负责联系社区的人员的姓名
        /// </summary>
        [MaxLength(50)]
        public string ContactPerson { get; set; }

        /// <summary>
        /// 联系邮箱，负责联系社区的人员的邮箱地址
        /// </summary>
        [MaxLength(200)]
        public string Email { get; set; }

        /// <summary>
        /// 联系手机，负责联系社区的人员的手机号码
        /// </summary>
        [MaxLength(11)]
        public string Cellphone { get; set; }

        /// <summary>
        /// 最大站点数
        /// </summary>
        [Required]
        public int MaxSiteCount { get; set; }

        /// <summary>
        /// 最大员工数
        /// </summary>
        [Required]
        public int MaxStaffCount { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [Required]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 是否已经被删除
        /// </summary>
        [Required]
        [DefaultValue(false)]
        public bool Removed { get; set; }

        /// <summary>
        /// 工作人员最近登录时间
        /// </summary>
        public DateTime? StaffLastLoginTime { get; set; }

        /// <summary>
        /// 工作人员最近登录IP地址
        /// </summary>
        public string StaffLastLoginIPAddress { get; set; }

        /// <summary>
        /// 工作人员最近登录地理坐标
        /// </summary>
        public string StaffLastLoginLocation { get; set; }

        /// <summary>
        /// A new domain starts with a fresh Guid and limits of one site and three staff. CreateTime
        /// is not set here, so it stays at the DateTime default until assigned, and Removed starts
        /// false.
        /// </summary>
        public Domain()
        {
            Id = Guid.NewGuid();
            MaxSiteCount = 1;
            MaxStaffCount = 3;
        }
    }
}
