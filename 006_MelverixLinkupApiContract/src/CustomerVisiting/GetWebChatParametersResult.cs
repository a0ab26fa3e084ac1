/*
 * Bundles the site, its settings groups, the language list and the skill group parameters for a
 * web chat.
 */
using Melverix.Linkup.Server.Models.Dto;
using System.Collections.Generic;

namespace Melverix.Linkup.ApiContract.CustomerVisiting
{
    public class GetWebChatParametersResult
    {
        /// <summary>
        /// Site and SkillGroup are created inline, so both are non-null after construction. Every
        /// other member starts null.
        /// </summary>
        public SiteInfo Site { get; set; } = new SiteInfo();
    
        public SiteSettings_MiscOutDto Misc { get; set; }
     
        /// <summary>
        /// 客户 UI 在线翻译
        /// </summary>
        public SiteSettings_CustomerUILanguageOutDto CustomerUILanguage { get; set; }

        /// <summary>
        /// The full language list, kept apart from the CustomerUILanguage settings group.
        /// </summary>
        public List<LanguageSimplifiedDto> AllLanguage { get; set; }

        public SiteSettings_CustomerFillInFieldBeforeStartOutDto CustomerFillInFieldBeforeStart { get; set; }
        public SiteSettings_WebChatStyleOutDto WebChat { get; set; }
        public SiteSettings_AutoGreetingsOutDto AutoGreetings { get; set; }

         
        public SiteSettings_WebChatAdOutDto WebChatAd { get; set; }
        public SiteSettings_WebChatMiscOutDto WebChatMisc { get; set; }
        public SiteSettings_WebChatOpeningGreetingsOutDto WebChatOpeningGreetings { get; set; }

        public SkillGroupParameters SkillGroup { get; set; } = new SkillGroupParameters();
    }
}
