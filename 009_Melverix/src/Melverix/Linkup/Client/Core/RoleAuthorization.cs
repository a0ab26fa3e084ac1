namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 角色权限
    /// </summary>
    public class RoleAuthorization : BaseModel
    {
        /// <summary>
        /// 授权项Key
        /// </summary>
        public string AuthorizationKey { get; set; }
    }
}
