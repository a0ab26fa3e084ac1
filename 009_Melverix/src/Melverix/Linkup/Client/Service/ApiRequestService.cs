/*
 * Sends every API call over HttpWebRequest and turns the reply into result objects. Both Request
 * overloads call SendRequest. SendRequest builds the query string, adds language, site and token
 * headers from the local context, writes the JSON body, and publishes request and response events
 * so observers can trace calls. Failures inside SendRequest are caught and returned in
 * ResponseContent.Exception; on success the raw JSON is deserialized with Json.NET into
 * NormalResult or NormalResult<T>.
 */
using Newtonsoft.Json;
using Prism.Events;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Melverix.Linkup.Client.Service
{
    public class ApiRequestService
    {
        private IEventAggregator _eventAggregator;
        /// <summary>
        /// Seeded from the clock ticks and used only to tag each request with an id that is passed
        /// to both its request and its response event.
        /// </summary>
        private Random _random = new Random((int)DateTime.Now.Ticks);
        public ApiRequestService(IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
        }

        public ApiRequestResult<T> Request<T>(ApiRequestArgs args)
            where T : new()
        {
            ResponseContent content = SendRequest(args);
            var result = new ApiRequestResult<T>();
            if (!content.Success)
            {
                result.Exception = content.Exception;
                return result;
            }
            // Deserialization runs outside SendRequest's try, so a reply that is not valid JSON
            // for NormalResult<T> throws from here instead of landing in Exception.
            result.NormalResult = JsonConvert.DeserializeObject<NormalResult<T>>(content.Content);
            return result;
        }

        public ApiRequestResult Request(ApiRequestArgs args)
        {
            ResponseContent content = SendRequest(args);
            var result = new ApiRequestResult();
            if (!content.Success)
            {
                result.Exception = content.Exception;
                return result;
            }
            result.NormalResult = JsonConvert.DeserializeObject<NormalResult>(content.Content);
            return result;
        }

        private ResponseContent SendRequest(ApiRequestArgs args)
        {
            ResponseContent result = new ResponseContent();

            string parameterJson = JsonConvert.SerializeObject(args.Parameter);
            HttpWebResponse reponse = null;
            Stream responseStream = null;
            StreamReader reader = null;
            string url = args.Url;
            if (string.IsNullOrEmpty(url))
            {
                result.Exception = new ArgumentException("url is null");
                return result;
            }
            // Example: ApiAddress + "/api/Customer/get" with UriParameter id=G becomes ApiAddress
            // + "/api/Customer/get?timeout=100000&id=G"; a URL that already contains "?" gets
            // "&timeout=..." instead.
            if (url.Contains("?"))
            {
                url += "&";
            }
            else
            {
                url += "?";
            }
            url += string.Format("timeout={0}", args.Timeout);
            foreach (var item in args.UriParameter)
            {
                url += string.Format("&{0}={1}", item.Key, item.Value);
            }

            try
            {
                var diagnosisService = ServiceUnity.DiagnosisService;
                // A diagnosis switch that forces a WebException here, so the failure path can be
                // exercised without a network fault.
                if (diagnosisService != null && diagnosisService.HandleHttpRequestThrowException == true)
                {
                    throw new WebException("my web exception");
                }

                HttpWebRequest request = HttpWebRequest.Create(url) as HttpWebRequest;
                // Each header is added only when its local context value is non-empty.
                if (!string.IsNullOrEmpty(ServiceUnity.LocalContextService.Language))
                {
                    request.Headers.Add(CustomHttpHeaders.Language, ServiceUnity.LocalContextService.Language);
                }
                if (!string.IsNullOrEmpty(ServiceUnity.LocalContextService.SiteCode))
                {
                    request.Headers.Add(CustomHttpHeaders.SiteCode, ServiceUnity.LocalContextService.SiteCode);
                }
                if (!string.IsNullOrEmpty(ServiceUnity.LocalContextService.Token))
                {
                    request.Headers.Add(CustomHttpHeaders.Token, ServiceUnity.LocalContextService.Token);
                }
                // The enum name is used as the HTTP verb; for example, CallAPIMethod.POST gives
                // "POST".
                request.Method = args.Method.ToString();
                // The body is buffered in memory first, so it is ready before the request event is
                // published and is written only for non-GET calls.
                MemoryStream memoryStream = new MemoryStream();
                StreamWriter innerWriter = new StreamWriter(memoryStream);
                request.ContentType = args.ContentType;
                innerWriter.Write(parameterJson);
                innerWriter.Flush();

                int requestId = this._random.Next();
                this._eventAggregator.GetEvent<APIRequestEvent>().Publish(new APIRequestEventArgs(args, url, requestId));

                // HttpWebRequest refuses a request body on GET, so the buffered JSON is discarded
                // for GET calls.
                if (args.Method != CallAPIMethod.GET)
                    using (Stream newStream = request.GetRequestStream())
                    {
                        memoryStream.WriteTo(newStream);
                    }

                // GetResponse throws WebException on a non-success HTTP status, which the catch
                // turns into the result's Exception; no response event is published in that case.
                reponse = request.GetResponse() as HttpWebResponse;

                responseStream = reponse.GetResponseStream();
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                reader = new StreamReader(responseStream, encoding);

                string responstJson = reader.ReadToEnd();

                this._eventAggregator.GetEvent<APIResponseEvent>().Publish(new APIResponseEventArgs(responstJson, requestId));
                result.Content = responstJson;
                return result;
            }
            catch (Exception ex)
            {
                // Every exception is caught, so callers see failures only through
                // ResponseContent.Success.
                result.Exception = ex;
                return result;
            }
            finally
            {
                // Runs on every path; each of the three objects is closed only if it was created.
                if (reponse != null)
                {
                    reponse.Close();
                    reponse.Dispose();
                }
                if (responseStream != null)
                {
                    responseStream.Close();
                    responseStream.Dispose();
                }
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }
        }
    }

    public class ResponseContent
    {
        /// <summary>
        /// Success depends only on Exception being null; Content stays null when it is false.
        /// </summary>
        public bool Success
        {
            get { return this.Exception == null; }
        }
        public string Content { get; set; }
        public Exception Exception { get; set; }
    }
}
