/*
 * Single shared service that asks the API for the newest published client version, reusing the
 * ApiClient singleton.
 */
using Melverix.Linkup.Client.AutoUpdate;
using System;

namespace UpdateService
{
    class ClientVersionService
    {
        private static readonly ClientVersionService instance = new ClientVersionService();



        /// <summary>
        /// default construct function
        /// </summary>
        private ClientVersionService()
        { }

        public static ClientVersionService Instance()
        {
            return instance;
        }

        Communication.ApiClient apiClient = Communication.ApiClient.Instance();

        public ApiResults.DataUpdateOutcome<PublishedClientVersionDto> GetLatestVersion()
        {

            // The request keeps the default POST verb and content type. ApiClient appends the Type
            // entry added through GetHeaders to the URL; it is not sent as an HTTP header.
            ApiModels.ApiRequest dataDownloadRequest = new ApiModels.ApiRequest("PublishedClientVersion");


            dataDownloadRequest.GetHeaders().Add("Type", "Web");


            return apiClient.SendRequest<PublishedClientVersionDto>(dataDownloadRequest);
        }
    }
}
