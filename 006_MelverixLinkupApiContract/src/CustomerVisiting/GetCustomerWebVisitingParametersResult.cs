/*
 * Same shape as the mobile visiting result, but WebChat and MiniWebChat use the non-mobile setting
 * types. Only Site is set on construction.
 */
using Melverix.Linkup.Server.Models.Dto;

namespace Melverix.Linkup.ApiContract.CustomerVisiting
{
    public class GetCustomerWebVisitingParametersResult
    {
        public SiteInfo Site { get; set; }

        public SiteSettings_MiscOutDto Misc { get; set; }
        public SiteSettings_WebChatStyleOutDto WebChat { get; set; }
        public SiteSettings_MiniWebChatOutDto MiniWebChat { get; set; }
        /// <summary>
        /// 客户 UI 在线翻译
        /// </summary>
        public SiteSettings_CustomerUILanguageOutDto CustomerUILanguage { get; set; }
     
        /// <summary>
        /// WebChat 功能
        /// </summary>
        public SiteSettings_WebChatMiscOutDto WebChatMisc { get; set; }

        public GetCustomerWebVisitingParametersResult()
        {
            // Every other settings group is left null, so only Site is sure to be non-null after
            // construction.
            Site = new SiteInfo();
        }
    }
}
