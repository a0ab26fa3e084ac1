/*
 * Holds one outgoing API call: a target URL, HTTP verb, content type, a body object and a string
 * map that ApiClient.ExecuteRequest appends to the URL. Callers fill it through the setters or add
 * to GetHeaders directly, then pass it to ApiClient.
 */
using System.Collections.Generic;
using System.Net.Mime;

namespace ApiModels
{
    class ApiRequest
    {
        private ApplicationState.ClientContext clientContext = ApplicationState.ClientContext.GetInstance();
        private string uri;
        private string url;

        public int GetTimeout() { return timeout; }
        private int timeout = 100000;

        public string GetUrl() { return url; }

        public Dictionary<string, string> GetHeaders() { return headers; }
        public void SetHeaders(Dictionary<string, string> value) { headers = value; }

        public Web.Http.HttpVerb GetMethod() { return method; }
        public void SetMethod(Web.Http.HttpVerb value) { method = value; }

        public string GetContentType() { return contentType; }
        public void SetContentType(string value) { contentType = value; }

        public object GetBody() { return body; }
        public void SetBody(object value) { body = value; }

        public Dictionary<string, string> GetParams() { return parameters; }

        public bool HasParameters() { return parameters != null && parameters.Count != 0; }

        private Dictionary<string, string> headers = new Dictionary<string, string>();

        /// <summary>
        /// POST by default, so the body is written to the request stream unless the verb is changed
        /// to GET.
        /// </summary>
        private Web.Http.HttpVerb method = Web.Http.HttpVerb.POST;
        private string contentType = Resources.StringTable.GetString(676);
        private object body;
        private Dictionary<string, string> parameters = new Dictionary<string, string>();

        public ApiRequest()
        {
        }

        /// <summary>
        /// The URL is the client context's launch argument, then table string 712, then the given
        /// segment. The parameterless constructor leaves the URL null, and ExecuteRequest returns
        /// an ArgumentException for it.
        /// </summary>
        public ApiRequest(string uri)
        {
            this.uri = uri;
            url = clientContext.GetLaunchArgument() + Resources.StringTable.GetString(712) + uri;
        }
    }
}
