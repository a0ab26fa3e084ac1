/*
 * Describes one server API call. The path constructor builds Url once from the configured base
 * URL, "/api/" and the path. The caller then fills QueryParameters, Body, Method and ContentType
 * before sending.
 */
using AppSettings;
using HttpMethods;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ApiModels
{
    internal class ApiRequest
    {
        private AppConfig _config = AppConfig.GetInstance();

        string _path;

        public int Timeout { get; } = 100000;

        public string Url { get; private set; }

        public Dictionary<string, string> QueryParameters { get; set; } = new Dictionary<string, string>();

        public object Body { get; set; }

        public HttpVerb Method { get; set; } = HttpVerb.POST;

        public string ContentType { get; set; } = "application/json";

        public Dictionary<string, string> FormValues { get; } = new Dictionary<string, string>();

        public bool HasFormValues => FormValues != null && FormValues.Count != 0;

        /// <summary>
        /// Leaves Url null, so sending this request returns an ArgumentException result without any
        /// network call.
        /// </summary>
        public ApiRequest()
        {
        }

        public ApiRequest(string path)
        {
            _path = path;
            this.Url = _config.GetBaseUrl() + "/api/" + path;
        }
    }
}
