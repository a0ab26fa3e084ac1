/*
 * Untyped counterpart of DataUpdateOutcome, returned by ApiClient.SendRequestUntyped. It holds
 * either the transport exception or a NormalResult with no Data.
 */
using System;
using Newtonsoft.Json;

namespace UpdateResults
{
    class UpdateOutcome
    {
        private Melverix.Linkup.Client.AutoUpdate.NormalResult result;
        public Melverix.Linkup.Client.AutoUpdate.NormalResult GetResult() { return result; }
        public void SetResult(Melverix.Linkup.Client.AutoUpdate.NormalResult value) { result = value; }

        private Exception exception;
        public Exception GetException() { return exception; }
        public void SetException(Exception value) { exception = value; }

        /// <summary>
        /// 判断是否请求成功
        /// </summary>
        /// <returns></returns>
        public bool IsSuccessful() { return this.GetException() == null && this.GetResult() != null && this.GetResult().Successful; }

        /// <summary>
        /// IsSuccessful requires no exception, a non-null result and Successful set to true. A
        /// reply that deserializes to null therefore counts as a failure and gets an empty message
        /// here.
        /// </summary>
        public string GetMessage()
        {
            if (this.GetException() != null) return this.GetException().Message;
            if (this.GetResult() != null) return this.GetResult().Message;
            return string.Empty;
        }
    }
}
