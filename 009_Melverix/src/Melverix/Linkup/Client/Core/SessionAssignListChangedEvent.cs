/*
 * Prism pub/sub event carrying a SessionContext and the earlier assign-to list of Guids, letting
 * subscribers compare old with current assignments; both are set once at construction.
 */
using Prism.Events;
using System;
using System.Collections.Generic;

namespace Melverix.Linkup.Client.Core
{
    public class SessionAssignListChangedEvent : PubSubEvent<SessionAssignListChangedEventArgs>
    {
    }

    public class SessionAssignListChangedEventArgs
    {
        public SessionContext SessionContext { get; private set; }
        public List<Guid> OldAssignToList { get; private set; }

        public SessionAssignListChangedEventArgs(SessionContext session, List<Guid> oldAssignToList)
        {
            this.SessionContext = session;
            this.OldAssignToList = oldAssignToList; 
        }
    }
}
