using System;

namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 设置访客在网页中的UI显示语言
    /// </summary>
    public class SetCustomerUILanguageArgs
    {
        /// <summary>
        /// 客户 Id，与 ExternalId 二选一
        /// </summary>
        public Guid? CustomerId { get; set; }

        /// <summary>
        /// loginToCustomer 时提供的外部业务系统标识，与 CustomerId 二选一
        /// </summary>
        public string ExternalId { get; set; }

        /// <summary>
        /// 客户 Web 页面 UI 的 显示语言
        /// </summary>
        public string CustomerUILanguage { get; set; }
    }
}
