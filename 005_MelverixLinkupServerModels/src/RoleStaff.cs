using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 授权
    /// </summary>
    public class RoleStaff : BaseModel
    {
        /// <summary>
        /// 所属角色
        /// </summary>
        [Required]
        public Guid RoleId { set; get; }

        /// <summary>
        /// 哪位坐席
        /// </summary>
        [Required]
        public Guid StaffId { set; get; }

        /// <summary>
        /// 所属角色
        /// </summary>
        public virtual Role Role { set; get; }
        
        /// <summary>
        /// 哪位坐席
        /// </summary>
        public virtual Staff Staff { set; get; }
    }
}
