/*
 * Event data carrying the exception, if any, that caused a disconnect.
 */
using System;

namespace Events
{
    internal class DisconnectEventArgs
    {
        private Exception error;
        public Exception Error { get { return error; } set { error = value; } }
    }
}
