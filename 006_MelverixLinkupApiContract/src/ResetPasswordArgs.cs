namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// Password reset request, checked by a validation key and code against an email.
    /// </summary>
    public class ResetPasswordArgs
    {
        /// <summary>
        /// 验证Key
        /// </summary>
        public string ValidationKey { get; set; }

        /// <summary>
        /// 验证码
        /// </summary>
        public string ValidationCode { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email { get; set; }
    }
}
