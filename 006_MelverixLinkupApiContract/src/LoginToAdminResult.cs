using System;

namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 管理员登录返回信息
    /// </summary>
    public class LoginToAdminResult
    {
        /// <summary>
        /// 管理员Id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// ApiToken
        /// </summary>
        public string Token { get; set; }
    }
}
