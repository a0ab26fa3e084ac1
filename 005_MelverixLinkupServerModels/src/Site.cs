using Melverix.Linkup.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 站点
    /// </summary>
    public class Site : BaseModel
    {
        /// <summary>
        /// 站点编码
        /// </summary>
        [Required]
        [MaxLength(100)]
        public string Code { set; get; }
        /// <summary>
        /// 站点名称
        /// </summary>
        [Required]
        [MaxLength(100)]
        public string Name { set; get; }

        /// <summary>
        /// 登录授权方式
        /// </summary>
        [Required]
        [DefaultValue(EnumSiteLoginAuthorization.AllStaff)]
        public EnumSiteLoginAuthorization SiteLoginAuthorization { set; get; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [Required]
        public DateTime CreateTime { set; get; }

        /// <summary>
        /// 是否已被删除
        /// </summary>
        [Required]
        public bool Removed { set; get; }

        /// <summary>
        /// 【客户端登录】【坐席授权】填入的Token的创建时间
        /// </summary>
        public DateTime? StaffLastLoginTime { set; get; }
        /// <summary>
        /// 【客户端登录】【坐席授权】填入Token的IP地址
        /// </summary>
        public string StaffLastLoginIPAddress { set; get; }
        /// <summary>
        /// 【客户端登录】【坐席授权】填入Token时的地理位置
        /// </summary>
        public string StaffLastLoginLocation { set; get; }

        /// <summary>
        /// 站点登录指定坐席
        /// </summary>
        public virtual ICollection<SiteLoginAppointedStaff> SiteLoginAppointedStaff { set; get; }
    }
}
