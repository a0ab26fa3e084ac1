/*
 * Wraps the outcome of one service call as either a caught exception or a deserialized result. It
 * comes in two forms: a generic one whose result carries typed data, and an untyped one with the
 * same logic. Callers set one of the two values, then ask IsSuccessful and GetErrorMessage, both
 * of which check the exception first.
 */
using System;
using Melverix.Linkup.Client.AutoUpdate;

namespace App.GenericResponses
{
    internal class ServiceCallResult<T>
    {
        private NormalResult<T> result;
        private Exception exception;

        /// <summary>
        /// Success needs three things: no exception, a result present, and that result's own
        /// Successful flag true. A result whose Successful is false counts as a failure even when
        /// no exception was set.
        /// </summary>
        public bool IsSuccessful() => GetException() == null && GetResult() != null && GetResult().Successful;

        public string GetErrorMessage()
        {
            // The exception message takes priority over the result message. With neither set, the
            // answer is an empty string rather than null.
            if (GetException() != null)
                return GetException().Message;
            
            if (GetResult() != null)
                return GetResult().Message;

            return string.Empty;
        }

        public NormalResult<T> GetResult()
        {
            return result;
        }

        public void SetResult(NormalResult<T> value)
        {
            result = value;
        }

        public Exception GetException()
        {
            return exception;
        }

        public void SetException(Exception value)
        {
            exception = value;
        }
    }
}

namespace App.Responses
{
    /// <summary>
    /// Follows the same rules as the generic class, but holds a result with no Data payload.
    /// </summary>
    internal class ServiceCallResult
    {
        private NormalResult result;
        private Exception exception;

        public bool IsSuccessful() => GetException() == null && GetResult() != null && GetResult().Successful;

        public string GetErrorMessage()
        {
            if (GetException() != null)
                return GetException().Message;

            if (GetResult() != null)
                return GetResult().Message;

            return string.Empty;
        }

        public NormalResult GetResult()
        {
            return result;
        }

        public void SetResult(NormalResult value)
        {
            result = value;
        }

        public Exception GetException()
        {
            return exception;
        }

        public void SetException(Exception value)
        {
            exception = value;
        }
    }
}
