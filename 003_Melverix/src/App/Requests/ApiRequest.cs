/*
 * Describes one API call for the HTTP client: its target URL, verb, content type, JSON body, and
 * name/value pairs that the client appends to the query string. Defaults are POST, a timeout of
 * 100000 and empty collections. Only the constructor that takes an action name builds a URL.
 */
using System.Collections.Generic;
using ApplicationInfo;
using HttpMethods;

namespace App.Requests
{
    internal class ApiRequest
    {
        private string actionName;
        private string fullUrl;
        private object body;

        /// <summary>
        /// Fetched when the request is constructed so that its status message can prefix the URL.
        /// </summary>
        private AppInfo appInfo = AppInfo.Instance();
        /// <summary>
        /// Readable but never changed, since there is no setter.
        /// </summary>
        private int timeout = 100000;
        private Dictionary<string, string> headers = new Dictionary<string, string>();
        private HttpVerb method = HttpVerb.POST;
        private string contentType = "CONTENT_TYPE_PLACEHOLDER";
        private Dictionary<string, string> parameters = new Dictionary<string, string>();

        /// <summary>
        /// With this constructor the full URL stays null, which the client reports as an
        /// ArgumentException.
        /// </summary>
        public ApiRequest()
        {
        }

        public ApiRequest(string actionName)
        {
            this.actionName = actionName;
            // The URL is the application's status message, a separator and the action name, and it
            // is fixed once created.
            fullUrl = appInfo.GetStatusMessage() + "URL_SEPARATOR_PLACEHOLDER" + actionName;
        }

        public int GetTimeout()
        {
            return timeout;
        }

        public string GetFullUrl()
        {
            return fullUrl;
        }

        public Dictionary<string, string> GetHeaders()
        {
            return headers;
        }

        public void SetHeaders(Dictionary<string, string> value)
        {
            headers = value;
        }

        public HttpVerb GetMethod()
        {
            return method;
        }

        public void SetMethod(HttpVerb value)
        {
            method = value;
        }

        public string GetContentType()
        {
            return contentType;
        }

        public void SetContentType(string value)
        {
            contentType = value;
        }

        public object GetBody()
        {
            return body;
        }

        public void SetBody(object value)
        {
            body = value;
        }

        public Dictionary<string, string> GetParameters()
        {
            return parameters;
        }

        /// <summary>
        /// A null parameter set and an empty one both count as having no parameters.
        /// </summary>
        public bool HasParameters()
        {
            return parameters != null && parameters.Count != 0;
        }
    }
}
