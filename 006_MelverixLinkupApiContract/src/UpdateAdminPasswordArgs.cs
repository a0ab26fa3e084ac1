namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 更新管理员密码
    /// </summary>
    public class UpdateAdminPasswordArgs
    {
        /// <summary>
        /// 管理员Id
        /// </summary>
        public System.Guid Id { get; set; }


        /// <summary>
        /// 旧密码
        /// </summary>
        public string OldPassword { get; set; }


        /// <summary>
        /// 新密码
        /// </summary>
        public string NewPassword { get; set; }
    }
}
