/*
 * Carries the site and its settings groups for a mobile web visit. Only Site is created on
 * construction, so every settings group stays null until the caller assigns it.
 */
using Melverix.Linkup.Server.Models.Dto;

namespace Melverix.Linkup.ApiContract.CustomerVisiting
{
    public class GetCustomerMobileWebVisitingParametersResult
    {
        public SiteInfo Site { get; set; }

        public SiteSettings_MiscOutDto Misc { get; set; }
        public SiteSettings_MobileWebChatStyleOutDto WebChat { get; set; }

        /// <summary>
        /// 迷你客户端设置（PC 端和手机端相同）
        /// </summary>
        public SiteSettings_MobileMiniWebChatOutDto MiniWebChat { get; set; }
        /// <summary>
        /// 客户 UI 在线翻译
        /// </summary>
        public SiteSettings_CustomerUILanguageOutDto CustomerUILanguage { get; set; }

        /// <summary>
        /// WebChat 功能
        /// </summary>
        public SiteSettings_WebChatMiscOutDto WebChatMisc { get; set; }

        public GetCustomerMobileWebVisitingParametersResult()
        {
            // Site starts as an empty object, so callers can set its members without first
            // checking for null.
            Site = new SiteInfo();
        }
    }
}
