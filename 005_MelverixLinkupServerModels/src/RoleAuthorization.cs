using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Melverix.Linkup.Server.Models
{
     /// <summary>
     /// 授权
     /// </summary>
     public class RoleAuthorization : BaseModel
    {
        /// <summary>
        /// 所属角色
        /// </summary>
        [Required]
        public Guid RoleId { set; get; }

        /// <summary>
        /// 权限标识名称
        /// </summary>
        [MaxLength(100)]
        public string AuthorizationKey { set; get; }

        /// <summary>
        /// 所属角色
        /// </summary>
        public virtual Role Role { set; get; }
    }
}
