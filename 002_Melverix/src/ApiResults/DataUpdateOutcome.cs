/*
 * Wraps the outcome of a typed API call: either the exception from the transport, or the
 * deserialized NormalResult<T> whose Data carries the payload.
 */
using System;
using Newtonsoft.Json;

namespace ApiResults
{
    class DataUpdateOutcome<T>
    {
        private Melverix.Linkup.Client.AutoUpdate.NormalResult<T> result;
        public Melverix.Linkup.Client.AutoUpdate.NormalResult<T> GetResult() { return result; }
        public void SetResult(Melverix.Linkup.Client.AutoUpdate.NormalResult<T> value) { result = value; }

        private Exception exception;
        public Exception GetException() { return exception; }
        public void SetException(Exception value) { exception = value; }
        /// <summary>
        /// 判断是否请求成功
        /// </summary>
        /// <returns></returns>
        public bool IsSuccessful() { return this.GetException() == null && this.GetResult() != null && this.GetResult().Successful; }

        /// <summary>
        /// The exception message takes precedence over the server's message, so a transport failure
        /// is reported even if a result was also set. With neither set it returns an empty string.
        /// </summary>
        public string GetMessage()
        {
            if (this.GetException() != null) return this.GetException().Message;
            if (this.GetResult() != null) return this.GetResult().Message;
            return string.Empty;
        }
    }
}
