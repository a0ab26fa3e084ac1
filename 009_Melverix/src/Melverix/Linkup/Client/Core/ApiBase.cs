/*
 * Gives every wrapper derived from ApiBase the shared request service, read from ServiceUnity once
 * when the wrapper is constructed.
 */
using Melverix.Linkup.Client.Service;

namespace Melverix.Linkup.Client.Core
{
    public class ApiBase
    {
        public ApiBase()
        {
            this._apiRequestService = ServiceUnity.ApiService;
        }
        private ApiRequestService _apiRequestService;
        protected ApiRequestService ApiRequestService
        {
            get { return this._apiRequestService; }
        }
    }
}
