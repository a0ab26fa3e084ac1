/*
 * Describes one API call for ApiRequestService: the target URL, HTTP method, content type, body
 * object, query pairs and file entries. It defaults to POST with a JSON content type. Wrapper
 * classes create one per call, fill UriParameter or Parameter, and pass it to ApiRequestService,
 * which builds the final query string and body from it.
 */
using System.Collections.Generic;

namespace Melverix.Linkup.Client.Core
{
    public class ApiRequestArgs
    {
        public const string APPLICATION_JSON = "application/json";
        private ConfigurationService _configurationService = ServiceUnity.ConfigurationService;

        /// <summary>
        /// Leaves Url null, so SendRequest fails with an ArgumentException unless SetAbsolutelyUrl
        /// supplies a URL.
        /// </summary>
        public ApiRequestArgs()
        {
        }

        /// <summary>
        /// Joins ApiAddress (kept without a trailing slash), "/api/" and the name; for example
        /// "Customer/get" becomes ApiAddress + "/api/Customer/get".
        /// </summary>
        public ApiRequestArgs(string api)
        {
            this._api = api;
            this._url = this._configurationService.ApiAddress + "/api/" + api;
        }

        private string _api;
        private string _url;
        /// <summary>
        /// SendRequest only appends this as a timeout query value; it is never applied to the HTTP
        /// request itself.
        /// </summary>
        private int _timeout = 100000;

        public int Timeout
        {
            get { return this._timeout; }
        }

        public string Url
        {
            get { return this._url; }
        }

        /// <summary>
        /// Replaces the composed URL entirely; SendRequest still appends the timeout and
        /// UriParameter pairs to it.
        /// </summary>
        public void SetAbsolutelyUrl(string url)
        {
            this._url = url;
        }
        
        private Dictionary<string, string> _uriParameter = new Dictionary<string, string>();
        public Dictionary<string, string> UriParameter
        {
            get { return this._uriParameter; }
            set { this._uriParameter = value; }
        }

        private CallAPIMethod _method = CallAPIMethod.POST;
        public CallAPIMethod Method
        {
            get { return this._method; }
            set { this._method = value; }
        }

        private string _contentType = APPLICATION_JSON;
        public string ContentType
        {
            get { return this._contentType; }
            set { this._contentType = value; }
        }

        private object _parameter;
        public object Parameter
        {
            get { return this._parameter; }
            set { this._parameter = value; }
        }

        private Dictionary<string, string> _files = new Dictionary<string, string>();
        public Dictionary<string, string> Files
        {
            get { return this._files; }
        }

        public bool HasFiles
        {
            get
            {
                return this._files != null && this._files.Count > 0;
            }
        }
    }
}
