namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// Credentials posted to sign in to the management side.
    /// </summary>
    public class LoginToManagementArgs
    {
        /// <summary>
        /// 账号
        /// </summary>
        public string Account { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
    }
}
