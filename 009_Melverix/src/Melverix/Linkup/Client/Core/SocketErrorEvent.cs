/*
 * Prism pub/sub event whose payload carries one Exception, set once in the args constructor and
 * read-only to subscribers because its setter is private.
 */
using Prism.Events;
using Melverix.Linkup.SocketContract;
using System;

namespace Melverix.Linkup.Client.Core
{
    public class SocketErrorEvent : PubSubEvent<SocketErrorEventArgs>
    {
        public SocketErrorEvent()
        {

        }
    }

    public class SocketErrorEventArgs
    {
        public Exception Exception { get; private set; }

        public SocketErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }
    }
}
