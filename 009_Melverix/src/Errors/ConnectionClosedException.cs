/*
 * Exception marking a closed connection, optionally flagged as caused by reaching the end of the
 * stream.
 */
using System;

namespace Errors
{
    internal class ConnectionClosedException : Exception
    {
        private bool isEndOfStream;
        public bool IsEndOfStream { get { return isEndOfStream; } set { isEndOfStream = value; } }

        public ConnectionClosedException()
        {
        }

        public ConnectionClosedException(string message)
            : base(message)
        {
        }
    }
}
