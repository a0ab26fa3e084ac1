namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 管理员登录入参
    /// </summary>
    public class LoginToAdminArgs
    {
        /// <summary>
        /// 管理员账号
        /// </summary>
        public string Account { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
    }
}
