/*
 * Holds the settings HttpRequestHelper.Request reads: the URL, the query parameters appended to
 * it, the method, the content type and the body text. Defaults are POST with "application/json"
 * content.
 */
using System;
using System.Collections.Generic;

namespace Melverix.Linkup.Common
{
    public class HttpRequestArgs
    {
        public const String APPLICATION_JSON = "application/json";

        /// <summary>
        /// Timeout has no setter, so every instance reports this same value.
        /// </summary>
        private Int32 _timeout = 100000;

        private String _url;

        private String _content;

        /// <summary>
        /// Starts as an empty dictionary, so Request can enumerate it. Setting it to null makes
        /// Request fail, and that exception is stored in the result.
        /// </summary>
        private Dictionary<String, String> _uriParameter = new Dictionary<String, String>();

        private HttpRequestMethod _method = HttpRequestMethod.POST;

        private String _contentType = "application/json";


        public Int32 Timeout
        {
            get
            {
                return _timeout;
            }
        }

        public String Url
        {
            get
            {
                return _url;
            }
        }

        public Dictionary<String, String> UriParameter
        {
            get
            {
                return _uriParameter;
            }
            set
            {
                _uriParameter = value;
            }
        }
       
        public HttpRequestMethod Method
        {
            get
            {
                return _method;
            }
            set
            {
                _method = value;
            }
        }

        public String ContentType
        {
            get
            {
                return _contentType;
            }
            set
            {
                _contentType = value;
            }
        }

        public String Content
        {
            get
            {
                return _content;
            }
            set
            {
                _content = value;
            }
        }

        /// <summary>
        /// Url has no setter, so an instance built here keeps a null Url.
        /// </summary>
        public HttpRequestArgs()
        {

        }

        public HttpRequestArgs(String url)
        {
            this._url = url;
        }
    }
}
