/*
 * Carries the outcome of an HTTP call: status code, body text and any caught exception. A generic
 * subclass adds a typed Data value.
 */
using System;
using System.Net;

namespace Melverix.Linkup.Common
{
    public class HttpRequestResult
    {
        public bool Successful 
        {
            get
            {
                // StatusCode stays 0 when no response arrived, so this is false then too.
                return this.StatusCode == HttpStatusCode.OK && this.Exception == null;
            }
        }

        public HttpStatusCode StatusCode { get; set; }

        public string Content { get; set; }

        public Exception Exception { get; set; }
    }

    public class HttpRequestResult<T> : HttpRequestResult
    {
        public T Data { get; set; }
    }
}
