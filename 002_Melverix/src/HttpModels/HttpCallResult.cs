/*
 * Holds the raw outcome of ApiClient.ExecuteRequest: the response text on success, or the caught
 * exception on failure. Success means only that no exception was set, so an empty response text
 * still counts as success.
 */
using System;

namespace HttpModels
{
    class HttpCallResult
    {
        private string responseText;
        public string GetResponseText() { return responseText; }
        public void SetResponseText(string value) { responseText = value; }

        private Exception exception;
        public Exception GetException() { return exception; }
        public void SetException(Exception value) { exception = value; }

        /// <summary>
        /// 判断是否请求成功
        /// </summary>
        /// <returns></returns>
        public bool IsSuccess() { return this.GetException() == null; }
    }
}
