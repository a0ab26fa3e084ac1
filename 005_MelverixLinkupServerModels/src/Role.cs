using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 角色
    /// </summary>
    public class Role : BaseModel
    {
        /// <summary>
        /// 角色名称
        /// </summary>
        [Required]
        [MaxLength(100)]
        public string Name { set; get; }

        /// <summary>
        /// 有权限
        /// </summary>
        public virtual ICollection<RoleAuthorization> RoleAuthorization { set; get; }

        /// <summary>
        /// 授权关联
        /// </summary>
        public virtual ICollection<RoleStaff> RoleStaff { set; get; }
    }
}
