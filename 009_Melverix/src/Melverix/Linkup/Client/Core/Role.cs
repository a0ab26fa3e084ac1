/*
 * Names a role and holds its authorization list. The list starts as null and is replaced whole
 * through the setter, which makes no OnPropertyChanged call.
 */
using System.Collections.Generic;

namespace Melverix.Linkup.Client.Core
{
    public class Role : BaseModel
    {
        /// <summary>
        /// 角色名称
        /// </summary>
        public string Name { get; set; }


        private List<RoleAuthorization> _RoleAuthorization;
        /// <summary>
        /// 角色权限
        /// </summary>
        public List<RoleAuthorization> RoleAuthorization
        {
            get { return _RoleAuthorization; }
            set { _RoleAuthorization = value; }
        }

    }
}
