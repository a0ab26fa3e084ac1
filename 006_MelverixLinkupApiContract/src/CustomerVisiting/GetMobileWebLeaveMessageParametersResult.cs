/*
 * Groups site, language, mobile style and leave-message settings into one result object for a
 * mobile leave-message parameter request.
 */
using Melverix.Linkup.ApiContract.CustomerVisiting;
using Melverix.Linkup.Server.Models.Dto;
using System.Collections.Generic;

namespace Melverix.Linkup.ApiContract.CustomerVisiting
{
	public class GetMobileWebLeaveMessageParametersResult
	{
		public SiteInfo Site { get; set; }
		public SiteSettings_MiscOutDto Misc { get; set; }
		public SiteSettings_CustomerUILanguageOutDto CustomerUILanguage { get; set; }
		public List<LanguageSimplifiedDto> AllLanguage { get; set; }
		public SiteSettings_MobileWebChatStyleOutDto WebChat { get; set; }
		public SiteSettings_MobileWebLeaveMessageOutDto LeaveMessage { get; set; }
		public SiteSettings_LeaveMessageContentTemplateOutDto LeaveMessageContentTemplate { get; set; }

		public GetMobileWebLeaveMessageParametersResult()
		{

			// Only Site is created here, so it is non-null after construction while the other
			// properties stay null until assigned.
			Site = new SiteInfo();
		}
	}
}
