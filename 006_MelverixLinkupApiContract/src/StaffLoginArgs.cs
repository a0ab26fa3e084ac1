namespace Melverix.Linkup.ApiContract {
    /// <summary>
    /// 员工登录参数
    /// </summary>
    public class StaffLoginArgs {
        /// <summary>
        /// 站点编码
        /// </summary>
        public string SiteCode { get; set; }

        /// <summary>
        /// 账号
        /// </summary>
        public string Account { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 语言设置
        /// </summary>
        public string Language { get; set; }
    }
}
