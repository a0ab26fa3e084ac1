/*
 * Carries either the raw text of an HTTP reply or the exception that stopped it. Success means
 * only that no exception was set, even if the body is empty or null.
 */
using System;

namespace App.RawResponses
{
    internal class RawHttpResponse
    {
        private string body;
        private Exception exception;

        public bool IsSuccessful() => GetException() == null;

        public string GetBody()
        {
            return body;
        }

        public void SetBody(string value)
        {
            body = value;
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
