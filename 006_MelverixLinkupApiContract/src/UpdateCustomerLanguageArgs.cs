using Melverix.Linkup.Infrastructure;
using System;

namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 更新 客户 语言
    /// </summary>
    public class UpdateCustomerLanguageArgs
    {
        /// <summary>
        /// 客户 Id
        /// </summary>
        public Guid CustomerId { get; set; }

        /// <summary>
        /// 操作员工 Id
        /// </summary>
        public Guid StaffId { get; set; }

        /// <summary>
        /// CustomerId 发出消息内容使用的 语言
        /// </summary>
        public string ContentLanguage { get; set; }

        /// <summary>
        /// CustomerId 接收消息翻译成的语言
        /// </summary>
        public string TranslateContentToLanguage { get; set; }
    }
}
