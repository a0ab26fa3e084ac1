using System;

namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 连接会话 参数
    /// </summary>
    public class HttpSessionConnectArgs
    {
        /// <summary>
        /// 客服主键
        /// </summary>
        public Guid StaffId { get; set; }
        /// <summary>
        /// 临时访问密钥
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 要使用的语言
        /// </summary>
        public string Language { get; set; }
    }
}
