/*
 * Response carrying a customer's id, online flag, status, token and chosen UI language.
 */
using Melverix.Linkup.Infrastructure;
using System;

namespace Melverix.Linkup.ApiContract.CustomerVisiting
{
    public class GetCustomerStatusResult
    {
        /// <summary>
        /// Nullable, so a result can carry no customer id at all.
        /// </summary>
        public Guid? CustomerId { get; set; }

        public bool Online { get; set; }

        /// <summary>
        /// 客户凭证
        /// </summary>
        public string Token { get; set; }
        public EnumCustomerOnlineStatus Status { get; set; }

        /// <summary>
        /// 当前选择的客户 UI 语言
        /// </summary>
        public string CustomerUILanguage { get; set; }
    }
}
