/*
 * Pairs an exception with a separate message string, both set only by the constructor. Either may
 * be null, since nothing checks them.
 */
using System;

namespace FailureEvents
{
    class FailureEventArgs : EventArgs
    {
        private Exception error;
        public Exception GetError() { return error; }
        private string message;
        public string GetMessage() { return message; }

        public FailureEventArgs(Exception ex, string message)
        {
            error = ex;
            this.message = message;
        }
    }
}
