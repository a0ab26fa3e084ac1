/*
 * Sends ApiRequest objects over HttpWebRequest and wraps the outcome. Post serializes Body to
 * JSON, extends the Url with a timestamp key and the query parameters, and writes the body for
 * non-GET methods. It returns either the response text or the caught exception. Both SendRequest
 * overloads turn that into a service result: a transport failure becomes Exception, and otherwise
 * the text is deserialized as a NormalResult. VersionService builds the latest-version request and
 * sends it through the shared ApiClient.
 */
using ApiClients;
using ApiModels;
using GenericResults;
using HttpCalls;
using Newtonsoft.Json;
using ServiceResults;
using Melverix.Linkup.Client.Shell.Update;
using System;
using System.IO;
using System.Net;
using System.Text;

namespace HttpCalls
{
    internal class HttpCallResult
    {
        public Exception Error { get; set; }
        /// <summary>
        /// This only means no exception was caught; Content can still hold a result the server
        /// marked unsuccessful.
        /// </summary>
        public bool IsSuccess => Error == null;

        public string Content { get; set; }
    }
}

namespace ServiceResults
{
    internal class ServiceResult
    {
        public NormalResult Result { get; set; }
        public Exception Exception { get; set; }
        /// <summary>
        /// True only when the call completed, the text parsed to a non-null result, and the server
        /// set Successful. A response body of "null" gives a null Result and so false.
        /// </summary>
        public bool IsSuccessful => Exception == null && Result != null && Result.Successful;

        public string Message
        {
            get
            {
                if (Exception != null)
                    return Exception.Message;
                else if (Result != null)
                    return Result.Message;
                return string.Empty;
            }
        }
    }
}

namespace GenericResults
{
    internal class TypedServiceResult<T>
    {
        public NormalResult<T> Result { get; set; }
        public Exception Exception { get; set; }
        public bool IsSuccessful => Exception == null && Result != null && Result.Successful;

        public string Message
        {
            get
            {
                if (Exception != null)
                    return Exception.Message;
                else if (Result != null)
                    return Result.Message;
                return string.Empty;
            }
        }
    }
}

namespace ApiClients
{
    internal class ApiClient
    {
        #region 单例接口

        private ApiClient()
        {
        }

        private static readonly ApiClient _apiClient = new ApiClient();
        public static ApiClient Instance => _apiClient;

        #endregion 单例接口

        /// <summary>
        /// Deserialization runs outside Post's try block, so malformed response text throws to the
        /// caller instead of landing in Exception.
        /// </summary>
        public TypedServiceResult<T> SendRequest<T>(ApiRequest e) where T : new()
        {
            var submit = Post(e);
            TypedServiceResult<T> ret = new TypedServiceResult<T>();
            if (!submit.IsSuccess)
            {
                ret.Exception = submit.Error;
                return ret;
            }
            ret.Result = JsonConvert.DeserializeObject<NormalResult<T>>(submit.Content);
            return ret;
        }

        public ServiceResult SendRequest(ApiRequest e)
        {
            var submit = Post(e);
            ServiceResult ret = new ServiceResult();
            if (!submit.IsSuccess)
            {
                ret.Exception = submit.Error;
                return ret;
            }
            ret.Result = JsonConvert.DeserializeObject<NormalResult>(submit.Content);
            return ret;
        }

        HttpCallResult Post(ApiRequest e)
        {
            // A null Body serializes to the text "null", and that text is still written for
            // non-GET methods.
            var json = JsonConvert.SerializeObject(e.Body);

            HttpWebResponse webresponse = null;
            Stream stream = null;
            StreamReader reader = null;
            var url = e.Url;
            HttpCallResult ret = new HttpCallResult();

            if (string.IsNullOrEmpty(url))
            {
                ret.Error = new ArgumentException("未获取到合法的Url");
                return ret;
            }

            // Appends to an existing query if there is one.
            if (url.Contains("?"))
                url += "&";
            else
                url += "?";
            // The timestamp key gets an empty value, and each parameter follows with a leading
            // ampersand. For example, base/api/X with modelType=A becomes
            // base/api/X?_timestamp=&modelType=A. Keys and values are appended without URL
            // encoding.
            url += "_timestamp=";
            foreach (var item in e.QueryParameters)
                url += "&" + item.Key + "=" + item.Value;

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = e.Method.ToString();

                // The JSON is staged in memory so it is copied into the request stream only when
                // the method carries a body.
                MemoryStream ms = new MemoryStream();
                StreamWriter mywriter = new StreamWriter(ms);

                request.ContentType = e.ContentType;
                mywriter.Write(json);
                mywriter.Flush();

                // GET sends no body, because HttpWebRequest refuses a request stream for GET.
                if (!string.Equals(request.Method, "GET", StringComparison.OrdinalIgnoreCase))
                    using (Stream newStream = request.GetRequestStream())
                    {
                        ms.WriteTo(newStream);
                    }
                // Non-success HTTP statuses make GetResponse throw a WebException, which the catch
                // stores as Error.
                webresponse = (HttpWebResponse)request.GetResponse();

                stream = webresponse.GetResponseStream();
                // The response is decoded as UTF-8 whatever charset the server declares.
                Encoding content = System.Text.Encoding.GetEncoding("utf-8");
                reader = new StreamReader(stream, content);
                string result = reader.ReadToEnd();
                ret.Content = result;

                return ret;
            }
            catch (Exception ex)
            {
                ret.Error = ex;
                return ret;
            }
            finally
            {
                if (webresponse != null) webresponse.Close();
                if (stream != null) stream.Close();
                if (reader != null) reader.Close();
            }
        }
    }
}

namespace ClientServices
{
    internal class VersionService
    {
        #region 单例接口

        public static VersionService Instance => _versionService;

        private ApiClient _client = ApiClient.Instance;

        private VersionService()
        {
        }

        private static readonly VersionService _versionService = new VersionService();

        #endregion 单例接口

        #region 公共方法

        /// <summary>
        /// 获取最新版本
        /// </summary>
        /// <param name="type">客户端类型</param>
        public TypedServiceResult<PublishedClientVersionDto> GetPublishedVersion(string type)
        {
            // The endpoint path follows the base URL's "/api/".
            var info = new ApiRequest("PublishedClientVersionShell/GetLatestVersion");
            // Each call builds a fresh request, so adding the modelType key cannot collide with an
            // existing one.
            info.QueryParameters.Add("modelType", type);
            return _client.SendRequest<PublishedClientVersionDto>(info);
        }

        #endregion 公共方法
    }
}
