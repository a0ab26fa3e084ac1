/*
 * Prism pub/sub event whose payload wraps one SessionContext, set once in the constructor and
 * read-only to subscribers afterwards.
 */
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    public class DialogListPushedEvent : PubSubEvent<DialogListPushedEventArgs>
    {
    }

    public class DialogListPushedEventArgs
    {
        public SessionContext SessionContext { get; private set; }
        

        public DialogListPushedEventArgs(SessionContext session)
        {
            this.SessionContext = session;
            
        }
    }
}
