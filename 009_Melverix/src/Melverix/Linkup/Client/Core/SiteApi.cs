/*
 * Gives the client one typed getter and one updater per site settings group, each building an
 * ApiRequestArgs with a "Site/..." path and passing it to ApiRequestService.Request. Getters use
 * the generic Request to get a settings DTO back, and most of them add the current site's id as a
 * siteId URI parameter, read from ServiceUnity.LocalContextService at call time. Updaters attach
 * the caller's input DTO as Parameter and use the non-generic Request, so they return an
 * ApiRequestResult with no settings payload. The class declares no fields of its own.
 */
using System;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract;

namespace Melverix.Linkup.Client.Core
{
    public class SiteApi : ApiBase
    {
        public SiteApi() { }

        #region 杂项设置
        /// <summary>
        /// Reads Site.Id at call time, so the settings returned belong to whichever site the local
        /// context holds when this runs.
        /// </summary>
        public ApiRequestResult<SiteSettings_MiscOutDto> GetSiteSettings_Misc()
        {
            var apiRequestArgs = new ApiRequestArgs("Site/GetSiteSettings_Misc");
            // URI parameters are strings, hence ToString; a site with Id 42 yields the siteId
            // value "42".
            apiRequestArgs.UriParameter.Add("siteId", ServiceUnity.LocalContextService.Site.Id.ToString());
            return ApiRequestService.Request<SiteSettings_MiscOutDto>(apiRequestArgs);
        }

        /// <summary>
        /// Adds no siteId URI parameter, unlike its getter; the DTO goes on as Parameter unchanged
        /// and unchecked, and a null args is passed through as is.
        /// </summary>
        public ApiRequestResult UpdateSiteSettings_Misc(SiteSettings_MiscInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs("Site/UpdateSiteSettings_Misc");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }
        #endregion

        #region Web聊天设置
        /// <summary>
        /// Web chat settings getter, with the same three steps as the misc getter: path, current
        /// siteId, then the typed Request.
        /// </summary>
        public ApiRequestResult<SiteSettings_WebChatMiscOutDto> GetSiteSettings_WebChatMisc()
        {
            var apiRequestArgs = new ApiRequestArgs("Site/GetSiteSettings_WebChatMisc");
            apiRequestArgs.UriParameter.Add("siteId", ServiceUnity.LocalContextService.Site.Id.ToString());
            return ApiRequestService.Request<SiteSettings_WebChatMiscOutDto>(apiRequestArgs);
        }

        /// <summary>
        /// The plain result only tells Successful and Message, so read the settings back with the
        /// getter to see their values after an update.
        /// </summary>
        public ApiRequestResult UpdateSiteSettings_WebChatMisc(SiteSettings_WebChatMiscInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs("Site/UpdateSiteSettings_WebChatMisc");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }
        #endregion

        #region 配置成一定会有客户等待的设置
        /// <summary>
        /// One of the getters here that sends no siteId; the request holds only its path, so no
        /// site has to be present in the local context first.
        /// </summary>
        public ApiRequestResult<SiteSettings_FakeCustomerWaitingQueueOutDto> GetSiteSettings_FakeCustomerWaitingQueue()
        {
            var apiRequestArgs = new ApiRequestArgs("Site/GetSiteSettings_FakeCustomerWaitingQueue");
            return ApiRequestService.Request<SiteSettings_FakeCustomerWaitingQueueOutDto>(apiRequestArgs);
        }

        /// <summary>
        /// Successful is true only when no exception is recorded and the returned NormalResult
        /// reports success, so check it before treating the update as applied.
        /// </summary>
        public ApiRequestResult UpdateSiteSettings_FakeCustomerWaitingQueue(SiteSettings_FakeCustomerWaitingQueueInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs("Site/UpdateSiteSettings_FakeCustomerWaitingQueue");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }
        #endregion

        /// <summary>
        /// Sends no siteId, so this getter does not touch LocalContextService at all.
        /// </summary>
        public ApiRequestResult<SiteSettings_TranslationOutDto> GetSiteSettings_Translation()
        {
            var apiRequestArgs = new ApiRequestArgs("Site/GetSiteSettings_Translation");
            return ApiRequestService.Request<SiteSettings_TranslationOutDto>(apiRequestArgs);
        }

        /// <summary>
        /// Forwards the translation DTO as Parameter without any validation in this method.
        /// </summary>
        public ApiRequestResult UpdateSiteSettings_Translation(SiteSettings_TranslationInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs("Site/UpdateSiteSettings_Translation");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }

        /// <summary>
        /// Another path-only getter with no URI parameters.
        /// </summary>
        public ApiRequestResult<SiteSettings_CustomerUILanguageOutDto> GetSiteSettings_CustomerUILanguage()
        {
            var apiRequestArgs = new ApiRequestArgs("Site/GetSiteSettings_CustomerUILanguage");
            return ApiRequestService.Request<SiteSettings_CustomerUILanguageOutDto>(apiRequestArgs);
        }

        /// <summary>
        /// Returns the untyped result; on failure the text is in Message, taken from the exception
        /// first and otherwise from the NormalResult.
        /// </summary>
        public ApiRequestResult UpdateSiteSettings_CustomerUILanguage(SiteSettings_CustomerUILanguageInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs("Site/UpdateSiteSettings_CustomerUILanguage");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }

        #region 客户开始之前填写
        /// <summary>
        /// Path-only getter like the FakeCustomerWaitingQueue, Translation and CustomerUILanguage
        /// ones; these four are the getters in this class that omit siteId.
        /// </summary>
        public ApiRequestResult<SiteSettings_CustomerFillInFieldBeforeStartOutDto> GetSiteSettings_CustomerFillInFieldBeforeStart()
        {
            var apiRequestArgs = new ApiRequestArgs("Site/GetSiteSettings_CustomerFillInFieldBeforeStart");
            return ApiRequestService.Request<SiteSettings_CustomerFillInFieldBeforeStartOutDto>(apiRequestArgs);
        }

        /// <summary>
        /// Update counterpart; the DTO passes straight through as Parameter.
        /// </summary>
        public ApiRequestResult UpdateSiteSettings_CustomerFillInFieldBeforeStart(SiteSettings_CustomerFillInFieldBeforeStartInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs("Site/UpdateSiteSettings_CustomerFillInFieldBeforeStart");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }
        #endregion

        #region 自动问候
        /// <summary>
        /// Auto greetings getter, keyed by the current site's id in the siteId URI parameter.
        /// </summary>
        public ApiRequestResult<SiteSettings_AutoGreetingsOutDto> GetSiteSettings_AutoGreetings()
        {
            var apiRequestArgs = new ApiRequestArgs("Site/GetSiteSettings_AutoGreetings");
            apiRequestArgs.UriParameter.Add("siteId", ServiceUnity.LocalContextService.Site.Id.ToString());
            return ApiRequestService.Request<SiteSettings_AutoGreetingsOutDto>(apiRequestArgs);
        }

        /// <summary>
        /// No null check on args here; only the mobile auto greetings updater guards against null.
        /// </summary>
        public ApiRequestResult UpdateSiteSettings_AutoGreetings(SiteSettings_AutoGreetingsInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs("Site/UpdateSiteSettings_AutoGreetings");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }
        #endregion

        #region WebChat样式设置
        /// <summary>
        /// Web chat style getter, keyed by the current siteId like the other web chat getters.
        /// </summary>
        public ApiRequestResult<SiteSettings_WebChatStyleOutDto> GetSiteSettings_WebChatStyle()
        {
            var apiRequestArgs = new ApiRequestArgs("Site/GetSiteSettings_WebChatStyle");
            apiRequestArgs.UriParameter.Add("siteId", ServiceUnity.LocalContextService.Site.Id.ToString());
            return ApiRequestService.Request<SiteSettings_WebChatStyleOutDto>(apiRequestArgs);
        }

        /// <summary>
        /// Assigns the style DTO to Parameter as given and adds no URI parameter.
        /// </summary>
        public ApiRequestResult UpdateSiteSettings_WebChatStyle(SiteSettings_WebChatStyleInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs("Site/UpdateSiteSettings_WebChatStyle");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }
        #endregion

        #region WebChat广告设置
        /// <summary>
        /// Ad settings getter; the siteId value is the text form of Site.Id from the local context.
        /// </summary>
        public ApiRequestResult<SiteSettings_WebChatAdOutDto> GetSiteSettings_WebChatAd()
        {
            var apiRequestArgs = new ApiRequestArgs("Site/GetSiteSettings_WebChatAd");
            apiRequestArgs.UriParameter.Add("siteId", ServiceUnity.LocalContextService.Site.Id.ToString());
            return ApiRequestService.Request<SiteSettings_WebChatAdOutDto>(apiRequestArgs);
        }

        /// <summary>
        /// Ad settings update, returning the plain ApiRequestResult.
        /// </summary>
        public ApiRequestResult UpdateSiteSettings_WebChatAd(SiteSettings_WebChatAdInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs("Site/UpdateSiteSettings_WebChatAd");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }
        #endregion

        #region 精简版Web聊天设置
        /// <summary>
        /// Mini web chat getter, keyed by the current siteId.
        /// </summary>
        public ApiRequestResult<SiteSettings_MiniWebChatOutDto> GetSiteSettings_MiniWebChat()
        {
            var apiRequestArgs = new ApiRequestArgs("Site/GetSiteSettings_MiniWebChat");
            apiRequestArgs.UriParameter.Add("siteId", ServiceUnity.LocalContextService.Site.Id.ToString());
            return ApiRequestService.Request<SiteSettings_MiniWebChatOutDto>(apiRequestArgs);
        }

        /// <summary>
        /// Mini web chat update; the DTO is forwarded without checks.
        /// </summary>
        public ApiRequestResult UpdateSiteSettings_MiniWebChat(SiteSettings_MiniWebChatInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs("Site/UpdateSiteSettings_MiniWebChat");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }
        #endregion

        #region Web留言设置
        /// <summary>
        /// Leave message settings getter with the current siteId.
        /// </summary>
        public ApiRequestResult<SiteSettings_WebLeaveMessageOutDto> GetSiteSettings_WebLeaveMessage()
        {
            var apiRequestArgs = new ApiRequestArgs("Site/GetSiteSettings_WebLeaveMessage");
            apiRequestArgs.UriParameter.Add("siteId", ServiceUnity.LocalContextService.Site.Id.ToString());
            return ApiRequestService.Request<SiteSettings_WebLeaveMessageOutDto>(apiRequestArgs);
        }

        /// <summary>
        /// Leave message update; only the outcome comes back, not the stored settings.
        /// </summary>
        public ApiRequestResult UpdateSiteSettings_WebLeaveMessage(SiteSettings_WebLeaveMessageInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs("Site/UpdateSiteSettings_WebLeaveMessage");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }
        #endregion

        #region Web聊天开场白设置
        /// <summary>
        /// Site-wide opening greetings getter; StaffPersonalSettingsApi has a per-staff getter of
        /// the same kind that sends no siteId.
        /// </summary>
        public ApiRequestResult<SiteSettings_WebChatOpeningGreetingsOutDto> GetSiteSettings_WebChatOpeningGreetings()
        {
            var apiRequestArgs = new ApiRequestArgs("Site/GetSiteSettings_WebChatOpeningGreetings");
            apiRequestArgs.UriParameter.Add("siteId", ServiceUnity.LocalContextService.Site.Id.ToString());
            return ApiRequestService.Request<SiteSettings_WebChatOpeningGreetingsOutDto>(apiRequestArgs);
        }

        /// <summary>
        /// Opening greetings update, sending the DTO as Parameter.
        /// </summary>
        public ApiRequestResult UpdateSiteSettings_WebChatOpeningGreetings(SiteSettings_WebChatOpeningGreetingsInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs("Site/UpdateSiteSettings_WebChatOpeningGreetings");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }
        #endregion

        #region 移动端自动问候
        /// <summary>
        /// Mobile auto greetings getter; it and each of the mobile getters that follow add siteId.
        /// </summary>
        public ApiRequestResult<SiteSettings_MobileAutoGreetingsOutDto> GetSiteSettings_MobileAutoGreetings()
        {
            var apiRequestArgs = new ApiRequestArgs("Site/GetSiteSettings_MobileAutoGreetings");
            apiRequestArgs.UriParameter.Add("siteId", ServiceUnity.LocalContextService.Site.Id.ToString());
            return ApiRequestService.Request<SiteSettings_MobileAutoGreetingsOutDto>(apiRequestArgs);
        }

        public ApiRequestResult UpdateSiteSettings_MobileAutoGreetings(SiteSettings_MobileAutoGreetingsInDto args)
        {
            // The only update in this class that checks args: a null DTO throws
            // ArgumentNullException before any ApiRequestArgs exists, so no request is sent.
            if (args == null) throw new ArgumentNullException(nameof(args));
            var apiRequestArgs = new ApiRequestArgs("Site/UpdateSiteSettings_MobileAutoGreetings");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }
        #endregion

        #region 移动端WebChat样式设置
        /// <summary>
        /// Mobile style getter, keyed by the current siteId.
        /// </summary>
        public ApiRequestResult<SiteSettings_MobileWebChatStyleOutDto> GetSiteSettings_MobileWebChatStyle()
        {
            var apiRequestArgs = new ApiRequestArgs("Site/GetSiteSettings_MobileWebChatStyle");
            apiRequestArgs.UriParameter.Add("siteId", ServiceUnity.LocalContextService.Site.Id.ToString());
            return ApiRequestService.Request<SiteSettings_MobileWebChatStyleOutDto>(apiRequestArgs);
        }

        /// <summary>
        /// Mobile style update; unlike the mobile auto greetings updater, a null args is not
        /// rejected here.
        /// </summary>
        public ApiRequestResult UpdateSiteSettings_MobileWebChatStyle(SiteSettings_MobileWebChatStyleInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs("Site/UpdateSiteSettings_MobileWebChatStyle");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }
        #endregion

        #region 移动端Web留言设置
        /// <summary>
        /// Mobile leave message getter, keyed by the current siteId.
        /// </summary>
        public ApiRequestResult<SiteSettings_MobileWebLeaveMessageOutDto> GetSiteSettings_MobileWebLeaveMessage()
        {
            var apiRequestArgs = new ApiRequestArgs("Site/GetSiteSettings_MobileWebLeaveMessage");
            apiRequestArgs.UriParameter.Add("siteId", ServiceUnity.LocalContextService.Site.Id.ToString());
            return ApiRequestService.Request<SiteSettings_MobileWebLeaveMessageOutDto>(apiRequestArgs);
        }

        /// <summary>
        /// Mobile leave message update, forwarding the DTO as Parameter.
        /// </summary>
        public ApiRequestResult UpdateSiteSettings_MobileWebLeaveMessage(SiteSettings_MobileWebLeaveMessageInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs("Site/UpdateSiteSettings_MobileWebLeaveMessage");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }
        #endregion

        #region 移动端Web聊天开场白设置
        /// <summary>
        /// Mobile opening greetings getter keyed by the current siteId.
        /// </summary>
        public ApiRequestResult<SiteSettings_MobileWebChatOpeningGreetingsOutDto> GetSiteSettings_MobileWebChatOpeningGreetings()
        {
            var apiRequestArgs = new ApiRequestArgs("Site/GetSiteSettings_MobileWebChatOpeningGreetings");
            apiRequestArgs.UriParameter.Add("siteId", ServiceUnity.LocalContextService.Site.Id.ToString());
            return ApiRequestService.Request<SiteSettings_MobileWebChatOpeningGreetingsOutDto>(apiRequestArgs);
        }

        /// <summary>
        /// Mobile opening greetings update; the result carries no settings.
        /// </summary>
        public ApiRequestResult UpdateSiteSettings_MobileWebChatOpeningGreetings(SiteSettings_MobileWebChatOpeningGreetingsInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs("Site/UpdateSiteSettings_MobileWebChatOpeningGreetings");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }
        #endregion

        #region 移动端精简版WebChat设置
        /// <summary>
        /// Mobile mini web chat getter, keyed by the current siteId.
        /// </summary>
        public ApiRequestResult<SiteSettings_MobileMiniWebChatOutDto> GetSiteSettings_MobileMiniWebChat()
        {
            var apiRequestArgs = new ApiRequestArgs("Site/GetSiteSettings_MobileMiniWebChat");
            apiRequestArgs.UriParameter.Add("siteId", ServiceUnity.LocalContextService.Site.Id.ToString());
            return ApiRequestService.Request<SiteSettings_MobileMiniWebChatOutDto >(apiRequestArgs);
        }

        /// <summary>
        /// Mobile mini web chat update, passing the DTO through unchanged.
        /// </summary>
        public ApiRequestResult UpdateSiteSettings_MobileMiniWebChat(SiteSettings_MobileMiniWebChatInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs("Site/UpdateSiteSettings_MobileMiniWebChat");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }
        #endregion

        #region 离线消息内容模板
        /// <summary>
        /// Leave message content template getter, keyed by the current siteId.
        /// </summary>
        public ApiRequestResult<SiteSettings_LeaveMessageContentTemplateOutDto> GetSiteSettings_LeaveMessageContentTemplate()
        {
            var apiRequestArgs = new ApiRequestArgs("Site/GetSiteSettings_LeaveMessageContentTemplate");
            apiRequestArgs.UriParameter.Add("siteId", ServiceUnity.LocalContextService.Site.Id.ToString());
            return ApiRequestService.Request<SiteSettings_LeaveMessageContentTemplateOutDto>(apiRequestArgs);
        }

        /// <summary>
        /// Template update; the result carries only the outcome, not the template.
        /// </summary>
        public ApiRequestResult UpdateSiteSettings_LeaveMessageContentTemplate(SiteSettings_LeaveMessageContentTemplateInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs("Site/UpdateSiteSettings_LeaveMessageContentTemplate");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }
        #endregion

        #region 网页内嵌插件页面显示设置
        /// <summary>
        /// Web page plug-in getter, the last of the siteId-keyed getters in this class.
        /// </summary>
        public ApiRequestResult<SiteSettings_WebPagePlugInOutDto> GetSiteSettings_WebPagePlugIn()
        {
            var apiRequestArgs = new ApiRequestArgs("Site/GetSiteSettings_WebPagePlugIn");
            apiRequestArgs.UriParameter.Add("siteId", ServiceUnity.LocalContextService.Site.Id.ToString());
            return ApiRequestService.Request<SiteSettings_WebPagePlugInOutDto>(apiRequestArgs);
        }

        /// <summary>
        /// Plug-in update; as with most updaters here, the DTO is forwarded unchecked.
        /// </summary>
        public ApiRequestResult UpdateSiteSettings_WebPagePlugIn(SiteSettings_WebPagePlugInInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs("Site/UpdateSiteSettings_WebPagePlugIn");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }
        #endregion
    }
}
