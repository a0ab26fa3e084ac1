namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 注册域参数
    /// </summary>
    public class RegisterDomainArgs
    {
        /// <summary>
        /// 账户
        /// </summary>
        public string Account { get; set; }
        /// <summary>
        /// 登录密码
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// 昵称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 邮件地址
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string Cellphone { get; set; }
        /// <summary>
        /// 根组织名称
        /// </summary>
        public string RootOrganizationName { get; set; }
        /// <summary>
        /// 验证码Key
        /// </summary>
        public string ValidationKey { get; set; }
        /// <summary>
        /// 验证码
        /// </summary>
        public string ValidationCode { get; set; }
    }
}
