/*
 * Groups site settings, language lists, skill-group parameters and mobile chat style and greeting
 * settings into one result object for a mobile web chat parameter request. Site and SkillGroup
 * start as fresh instances, so they are non-null after construction. Every other property stays
 * null until a caller assigns it.
 */
using Melverix.Linkup.Server.Models.Dto;
using System.Collections.Generic;

namespace Melverix.Linkup.ApiContract.CustomerVisiting
{
	public class GetMobileWebChatParametersResult
	{
		public SiteInfo Site { get; set; } = new SiteInfo();
		public SiteSettings_MiscOutDto Misc { get; set; }
		public SiteSettings_WebChatMiscOutDto WebChatMisc { get; set; }
		public SiteSettings_CustomerUILanguageOutDto CustomerUILanguage { get; set; }
		public List<LanguageSimplifiedDto> AllLanguage { get; set; }

		/// <summary>
		/// The namespace-qualified type names the same class as the plain initializer that follows.
		/// </summary>
		public ApiContract.CustomerVisiting.SkillGroupParameters SkillGroup { get; set; } = new SkillGroupParameters();

		public SiteSettings_CustomerFillInFieldBeforeStartOutDto CustomerFillInFieldBeforeStart { get; set; }
		public SiteSettings_MobileWebChatStyleOutDto WebChat { get; set; }
		public SiteSettings_MobileAutoGreetingsOutDto AutoGreetings { get; set; }
		public SiteSettings_MobileWebChatOpeningGreetingsOutDto WebChatOpeningGreetings { get; set; }
	}
}
