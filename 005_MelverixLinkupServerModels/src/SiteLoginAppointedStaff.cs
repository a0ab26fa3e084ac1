using System;
using Melverix.Linkup.Infrastructure;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 站点登录指定坐席
    /// </summary>
    public class SiteLoginAppointedStaff : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        [Required]
        public Guid SiteId { set; get; }

        /// <summary>
        /// 坐席ID
        /// </summary>
        [Required]
        public Guid StaffId { set; get; }


        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }

        /// <summary>
        /// 坐席
        /// </summary>
        public virtual Staff Staff { set; get; }
    }
}
