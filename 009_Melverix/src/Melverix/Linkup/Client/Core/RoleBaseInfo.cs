/*
 * Holds only a role name, without Role's authorization list.
 */
namespace Melverix.Linkup.Client.Core
{
    public class RoleBaseInfo : BaseModel
    {
        /// <summary>
        /// 角色名称
        /// </summary>
        public string Name { get; set; }

    }
}
