/*
 * Sends ApiRequest objects through HttpWebRequest and turns each reply into an outcome object.
 * Both public methods call ExecuteRequest, which returns an HttpCallResult holding either the
 * response text or the caught exception. On failure the exception is copied into the outcome;
 * otherwise the text is deserialized from JSON into NormalResult or NormalResult<T>. The shared
 * instance keeps no per-call state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace Communication
{
    class ApiClient
    {
        private static readonly ApiClient instance = new ApiClient();

        public static ApiClient Instance() { return instance; }

        /// <summary>
        /// default construct function
        /// </summary>
        private ApiClient() { }

        /// <summary>
        /// Transport failures land in the outcome, but response text that is not valid JSON for
        /// NormalResult&lt;T&gt; makes JsonConvert throw out of this method.
        /// </summary>
        public ApiResults.DataUpdateOutcome<T> SendRequest<T>(ApiModels.ApiRequest dataDownloadRequest) where T : new()
        {
            HttpModels.HttpCallResult requestResult = this.ExecuteRequest(dataDownloadRequest);
            ApiResults.DataUpdateOutcome<T> result = new ApiResults.DataUpdateOutcome<T>();

            if (!requestResult.IsSuccess())
            {
                result.SetException(requestResult.GetException());
                return result;
            }

            result.SetResult(Newtonsoft.Json.JsonConvert.DeserializeObject<Melverix.Linkup.Client.AutoUpdate.NormalResult<T>>(requestResult.GetResponseText()));
            return result;
        }

        /// <summary>
        /// Same flow as SendRequest, for replies that carry no Data payload.
        /// </summary>
        public UpdateResults.UpdateOutcome SendRequestUntyped(ApiModels.ApiRequest dataDownloadRequest)
        {
            HttpModels.HttpCallResult requestResult = this.ExecuteRequest(dataDownloadRequest);
            UpdateResults.UpdateOutcome result = new UpdateResults.UpdateOutcome();

            if (!requestResult.IsSuccess())
            {
                result.SetException(requestResult.GetException());
                return result;
            }

            result.SetResult(Newtonsoft.Json.JsonConvert.DeserializeObject<Melverix.Linkup.Client.AutoUpdate.NormalResult>(requestResult.GetResponseText()));
            return result;
        }

        private HttpModels.HttpCallResult ExecuteRequest(ApiModels.ApiRequest dataDownloadRequest)
        {
            HttpModels.HttpCallResult result = new HttpModels.HttpCallResult();

            string strContentJson = Newtonsoft.Json.JsonConvert.SerializeObject(dataDownloadRequest.GetBody());
            HttpWebResponse httpWebResponse = null;
            Stream stream = null;
            StreamReader streamReader = null;

            string url = dataDownloadRequest.GetUrl();
            string content;
            // A request made with the parameterless constructor has no URL; the error is returned,
            // not thrown.
            if (string.IsNullOrEmpty(url))
            {
                result.SetException(new ArgumentException(Resources.StringTable.GetString(726)));
                return result;
            }

            // If the URL already contains table string 758, the joiner is table string 764;
            // otherwise it is 758. Table string 770 is then appended, and each GetHeaders entry
            // follows as string 764, key, string 780, value. These entries therefore travel in the
            // URL, not as HTTP headers.
            if (url.Contains(Resources.StringTable.GetString(758)))
            {
                url += Resources.StringTable.GetString(764);
            }
            else
            {
                url += Resources.StringTable.GetString(758);
            }

            url += Resources.StringTable.GetString(770);
            foreach (KeyValuePair<string, string> item in dataDownloadRequest.GetHeaders())
            {
                url += Resources.StringTable.GetString(764) + item.Key + Resources.StringTable.GetString(780) + item.Value;
            }

            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                // Enum ToString gives the member name, so HttpVerb.POST sends the method POST.
                httpWebRequest.Method = dataDownloadRequest.GetMethod().ToString();
                // The JSON is buffered here and copied to the request stream only for non-GET
                // verbs, so a GET request is sent with no body.
                MemoryStream requestMemoryStream = new MemoryStream();
                StreamWriter requestStreamWrite = new StreamWriter(requestMemoryStream);

                httpWebRequest.ContentType = dataDownloadRequest.GetContentType();
                requestStreamWrite.Write(strContentJson);
                requestStreamWrite.Flush();

                //输出request memorystream数据
                if (dataDownloadRequest.GetMethod() != Web.Http.HttpVerb.GET)
                    using (Stream requestStream = httpWebRequest.GetRequestStream())
                    {
                        requestMemoryStream.WriteTo(requestStream);
                    }

                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                stream = httpWebResponse.GetResponseStream();
                // The reply is decoded with the encoding named by table string 786.
                Encoding myEncoding = Encoding.GetEncoding(Resources.StringTable.GetString(786));
                streamReader = new StreamReader(stream, myEncoding);
                content = streamReader.ReadToEnd();
                result.SetResponseText(content);

                return result;
            }
            catch (Exception ex)
            {
                // Any failure, including an HTTP error status that GetResponse raises as a
                // WebException, is returned in the result instead of propagating.
                result.SetException(ex);
                return result;
            }
            finally
            {
                //释放资源
                if (httpWebResponse != null)
                    httpWebResponse.Close();

                // Each close is guarded because an exception can leave any of these unassigned.
                if (stream != null)
                    stream.Close();

                if (streamReader != null)
                    streamReader.Close();
            }
        }
    }
}
