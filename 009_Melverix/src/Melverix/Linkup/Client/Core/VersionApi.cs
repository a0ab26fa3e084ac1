/*
 * Wraps the Version endpoints: contract version, published client version, official information,
 * total site count and client exception reporting. Each method builds an ApiRequestArgs, adds any
 * URI parameters and hands it to ApiRequestService. GetOfficialInformation is the only one that
 * sets its address through SetAbsolutelyUrl rather than the constructor.
 */
using System;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract;

namespace Melverix.Linkup.Client.Core
{
    public class VersionApi : ApiBase
    {
        public VersionApi() { }

        /// <summary>
        /// Returns the server's contract version through the generic Request, typed as int.
        /// </summary>
        public ApiRequestResult<int> GetApiContractVersion()
        {
            var apiRequestArgs = new ApiRequestArgs("Version/GetApiContractVersion");
            return ApiRequestService.Request<int>(apiRequestArgs);
        }

        /// <summary>
        /// 获取发布的客户端版本
        /// </summary>
        public ApiRequestResult<PublishedClientVersionDto> GetPublishedClientVersion(string type)
        {
            var apiRequestArgs = new ApiRequestArgs("Version/GetPublishedClientVersion");
            // type is added as a URI parameter unchecked, so null or empty values are not rejected
            // here.
            apiRequestArgs.UriParameter.Add("type", type);
            return ApiRequestService.Request<PublishedClientVersionDto>(apiRequestArgs);
        }

        public ApiRequestResult<OfficialInformationDto> GetOfficialInformation(string type, string language)
        {
            var apiRequestArgs = new ApiRequestArgs();
            // Uses SetAbsolutelyUrl on an ApiRequestArgs built without arguments, instead of
            // passing the path to the constructor; type and language then follow as URI
            // parameters.
            apiRequestArgs.SetAbsolutelyUrl("Version/GetOfficialInformation");
            apiRequestArgs.UriParameter.Add("type", type);
            apiRequestArgs.UriParameter.Add("language", language);
            return ApiRequestService.Request<OfficialInformationDto>(apiRequestArgs);
        }

        public ApiRequestResult<int> GetAllSiteCount()
        {
            var apiRequestArgs = new ApiRequestArgs("Version/GetAllSiteCount");
            return ApiRequestService.Request<int>(apiRequestArgs);
        }

        /// <summary>
        /// 创建客户端异常。
        /// </summary>
        public ApiRequestResult CreateClientException(ClientExceptionInDto args)
        {
            // The exception report DTO is sent as Parameter, and the plain result shows whether
            // the call succeeded.
            var apiRequestArgs = new ApiRequestArgs("Version/CreateClientException");
            apiRequestArgs.Parameter = args;
            return ApiRequestService.Request(apiRequestArgs);
        }
    }
}
