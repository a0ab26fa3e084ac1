/*
 * Wraps the staff personal settings endpoints: a password update, plus getter and updater pairs
 * for remind, web chat opening greetings and mobile web chat opening greetings. Each method builds
 * an ApiRequestArgs with a "StaffPersonalSettings/..." path. Getters call the generic Request for
 * a typed DTO, while updaters attach the input as Parameter and call the non-generic one. No
 * request here adds a site or staff id as a URI parameter.
 */
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Server.Models.Dto;

namespace Melverix.Linkup.Client.Core
{
    public class StaffPersonalSettingsApi : ApiBase
    {
        public StaffPersonalSettingsApi() { }

        /// <summary>
        /// The password arguments go out as Parameter with no checks here, and the result reports
        /// only Successful and Message.
        /// </summary>
        public ApiRequestResult UpdatePassword(UpdatePasswordArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs("StaffPersonalSettings/UpdatePassword");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }

        /// <summary>
        /// Path-only getter; unlike the siteId-keyed getters in SiteApi, it reads nothing from
        /// LocalContextService.
        /// </summary>
        public ApiRequestResult<StaffPersonalSettings_RemindOutDto> GetStaffPersonalSettings_Remind()
        {
            var apiRequestArgs = new ApiRequestArgs("StaffPersonalSettings/GetStaffPersonalSettings_Remind");
            return ApiRequestService.Request<StaffPersonalSettings_RemindOutDto>(apiRequestArgs);
        }

        /// <summary>
        /// Updates remind settings; a null args is forwarded as is.
        /// </summary>
        public ApiRequestResult UpdateStaffPersonalSettings_Remind(StaffPersonalSettings_RemindInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs("StaffPersonalSettings/UpdateStaffPersonalSettings_Remind");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }

        /// <summary>
        /// Per-staff counterpart of SiteApi's site opening greetings getter, sent without siteId.
        /// </summary>
        public ApiRequestResult<StaffPersonalSettings_WebChatOpeningGreetingsOutDto> GetStaffPersonalSettings_WebChatOpeningGreetings()
        {
            var apiRequestArgs = new ApiRequestArgs("StaffPersonalSettings/GetStaffPersonalSettings_WebChatOpeningGreetings");
            return ApiRequestService.Request<StaffPersonalSettings_WebChatOpeningGreetingsOutDto>(apiRequestArgs);
        }

        /// <summary>
        /// Sends the greetings DTO as Parameter and returns the untyped result.
        /// </summary>
        public ApiRequestResult UpdateStaffPersonalSettings_WebChatOpeningGreetings(StaffPersonalSettings_WebChatOpeningGreetingsInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs("StaffPersonalSettings/UpdateStaffPersonalSettings_WebChatOpeningGreetings");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }

        /// <summary>
        /// Path-only getter for the mobile opening greetings.
        /// </summary>
        public ApiRequestResult<StaffPersonalSettings_MobileWebChatOpeningGreetingsOutDto> GetStaffPersonalSettings_MobileWebChatOpeningGreetings()
        {
            var apiRequestArgs = new ApiRequestArgs("StaffPersonalSettings/GetStaffPersonalSettings_MobileWebChatOpeningGreetings");
            return ApiRequestService.Request<StaffPersonalSettings_MobileWebChatOpeningGreetingsOutDto>(apiRequestArgs);
        }

        /// <summary>
        /// Mobile greetings update; the untyped result carries no saved settings.
        /// </summary>
        public ApiRequestResult UpdateStaffPersonalSettings_MobileWebChatOpeningGreetings(StaffPersonalSettings_MobileWebChatOpeningGreetingsInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs("StaffPersonalSettings/UpdateStaffPersonalSettings_MobileWebChatOpeningGreetings");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }
    }
}
