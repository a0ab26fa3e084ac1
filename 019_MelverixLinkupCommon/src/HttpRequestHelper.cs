/*
 * Sends HTTP requests through one HttpClient per helper instance. Each call blocks on the async
 * API with .Result. Exceptions are caught and returned inside HttpRequestResult instead of being
 * thrown.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Melverix.Linkup.Common
{
    /// <summary>
    /// http请求辅助类
    /// </summary>
    public class HttpRequestHelper
    {
        /// <summary>
        /// HttpClient
        /// </summary>
        private HttpClient _httpClient = new HttpClient();

        public HttpRequestHelper()
        {
        }

        /// <summary>
        /// 提交请求
        /// </summary>
        /// <param name="url">url</param>
        /// <returns>结果</returns>
        public HttpRequestResult Post(String url,String stringContent)
        {
            var result = new HttpRequestResult();
            try
            {
                // A null stringContent makes StringContent throw, and the catch below records it.
                HttpContent content = new StringContent(stringContent);
                content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                // Blocking with .Result wraps failures in an AggregateException, which is what
                // ends up in result.Exception.
                var res = _httpClient.PostAsync(url,content).Result;
                result.StatusCode = res.StatusCode;
                // The body is read only for status 200; any other status leaves Content null.
                if (res.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    result.Content = res.Content.ReadAsStringAsync().Result;
                }
            }
            catch (Exception ex)
            {
                result.Exception = ex;
            }
            return result;
        }

        /// <summary>
        /// 提交请求
        /// </summary>
        /// <param name="args">请求参数</param>
        /// <returns>结果</returns>
        public HttpRequestResult Request(HttpRequestArgs args)
        {
            // A null body becomes empty so StringContent can be built. The caller's args object is
            // changed by this.
            if (args.Content == null)
            {
                args.Content = String.Empty;
            }

            var result = new HttpRequestResult();

            try
            {
                HttpContent content = new StringContent(args.Content);
                content.Headers.ContentType = new MediaTypeHeaderValue(args.ContentType);
                var url = args.Url;
                foreach (var parameter in args.UriParameter)
                {
                    url += (url.Contains("?") ? "&" : "?") + Uri.EscapeDataString(parameter.Key) + "=" + Uri.EscapeDataString(parameter.Value);
                }
                // Any method other than GET is sent as POST.
                var request = new HttpRequestMessage(args.Method == HttpRequestMethod.GET ? HttpMethod.Get : HttpMethod.Post, url);
                // GET requests carry no body, so Content and ContentType have no effect for them.
                if (args.Method != HttpRequestMethod.GET)
                {
                    request.Content = content;
                }
                var res = _httpClient.SendAsync(request).Result;
                result.StatusCode = res.StatusCode;
                // Here the body is read for every status, so error responses also fill Content.
                result.Content = res.Content.ReadAsStringAsync().Result;
            }
            catch(Exception ex)
            {
                result.Exception = ex;
            }
            return result;
        } 
    }
}
