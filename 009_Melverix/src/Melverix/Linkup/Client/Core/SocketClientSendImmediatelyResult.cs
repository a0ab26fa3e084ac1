/*
 * Holds the outcome of an immediate send as a success flag and an exception, both settable,
 * defaulting to false and null.
 */
using System;

namespace Melverix.Linkup.Client.Core
{
    public class SocketClientSendImmediatelyResult
    {
        private bool successful;

        public bool Successful
        {
            get { return successful; }
            set { successful = value; }
        }
        private Exception exception;

        public Exception Exception
        {
            get { return exception; }
            set { exception = value; }
        }



    }
}
