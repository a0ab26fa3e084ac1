/*
 * Sends API requests through HttpWebRequest and turns the JSON reply into a result wrapper. Both
 * public send methods go through invokeWebApi, which builds the URL from the request's full URL
 * and headers, serializes the body to JSON, and returns either the raw reply text or the caught
 * exception. The send method then deserializes that text into a typed or untyped result. One
 * shared instance is exposed through GetInstance.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Melverix.Linkup.Client.AutoUpdate;
using App.GenericResponses;
using App.RawResponses;
using App.Requests;
using App.Responses;

namespace App.HttpClients
{
    internal class HttpApiClient
    {
        /// <summary>
        /// Created once when the class is first used; the private constructor keeps other code from
        /// creating more.
        /// </summary>
        private static readonly HttpApiClient m_Instance = new HttpApiClient();

        public static HttpApiClient GetInstance()
        {
            return m_Instance;
        }

        private HttpApiClient()
        {

        }

        public ServiceCallResult<T> SendRequest<T>(ApiRequest info) where T:new()
        {
            ServiceCallResult<T> result = new ServiceCallResult<T>();
            
            var inner = invokeWebApi(info);

            // On a transport failure only the exception is copied, so the result stays null and
            // IsSuccessful reports false.
            if (!inner.IsSuccessful())
            {
                result.SetException(inner.GetException());
                return result;
            }

            // A reply body of JSON null deserializes to null and leaves the result unset, which
            // IsSuccessful also treats as failure.
            result.SetResult(JsonConvert.DeserializeObject<NormalResult<T>>(inner.GetBody()));

            return result;
        }

        
        public ServiceCallResult SendRequestUntyped(ApiRequest info)
        {
            ServiceCallResult result = new ServiceCallResult();

            var inner = invokeWebApi(info);

            if (!inner.IsSuccessful())
            {
                result.SetException(inner.GetException());
                return result;
            }

            result.SetResult(JsonConvert.DeserializeObject<NormalResult>(inner.GetBody()));

            return result;
        }

        private RawHttpResponse invokeWebApi(ApiRequest info)
        {
            RawHttpResponse result = new RawHttpResponse();

            // The body is serialized for every verb, but only non-GET requests write it to the
            // request stream.
            string requestParam = JsonConvert.SerializeObject(info.GetBody());

            HttpWebResponse webResponse = null;
            Stream dataStream = null;
            StreamReader reader = null;

            string url = info.GetFullUrl();
            // An empty URL is returned as an ArgumentException inside the result instead of being
            // thrown.
            if (string.IsNullOrEmpty(url))
            {
                result.SetException(new ArgumentException("未知请求地址，请初始化HttpRequestInfo.RequestUrl！"));
                return result;
            }

            // Headers are appended as query arguments, not HTTP headers. For example, a URL of a/x
            // with header k=v becomes a/x?_requestType=&k=v, and a URL that already contains ?
            // gets & instead.
            if (url.Contains("?"))
                url = url + "&";
            else
                url = url + "?";
            url += "_requestType=";
            foreach (var arg in info.GetHeaders())
            {
                url = url + "&" + arg.Key + "=" + arg.Value;
            }

            try
            {
                var webRequest = WebRequest.Create(url) as HttpWebRequest;
                webRequest.Method = info.GetMethod().ToString();
                // The body goes to a memory buffer first and is copied into the request stream
                // only for non-GET verbs.
                MemoryStream tempStream = new MemoryStream();
                StreamWriter writer = new StreamWriter(tempStream);
                webRequest.ContentType = info.GetContentType();
                writer.Write(requestParam);
                writer.Flush();
                if (info.GetMethod() != HttpMethods.HttpVerb.GET)
                    using (Stream requestStream = webRequest.GetRequestStream())
                    {
                        tempStream.WriteTo(requestStream);
                    }

                // GetResponse throws a WebException for error status codes, and the catch below
                // records it as the result's exception.
                webResponse = webRequest.GetResponse() as HttpWebResponse;
                dataStream = webResponse.GetResponseStream();
                var encoding = Encoding.GetEncoding("UTF-8");
                reader = new StreamReader(dataStream, encoding);
                var responseFromServer = reader.ReadToEnd();
                result.SetBody(responseFromServer);

                return result;
            }
            catch (Exception ex)
            {
                result.SetException(ex);
                return result;
            }
            finally
            {
                // This runs on every path out of the try, including the return after a successful
                // read.
                if (webResponse != null)
                    webResponse.Close();

                if (dataStream != null)
                    dataStream.Close();

                if (reader != null)
                    reader.Close();
            }
        }
    }
}
