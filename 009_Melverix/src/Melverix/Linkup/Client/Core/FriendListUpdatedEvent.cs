/*
 * Prism pub/sub event passing a StaffContext list; the reference is stored without copying, so
 * later changes to that list show through the payload.
 */
using Prism.Events;
using System.Collections.Generic;

namespace Melverix.Linkup.Client.Core
{
    public class FriendListUpdatedEvent : PubSubEvent<FriendListUpdatedEventArgs>
    {
    }

    public class FriendListUpdatedEventArgs 
    {
        public List<StaffContext> FriendList { get; private set; }


        public FriendListUpdatedEventArgs(List<StaffContext> friendList)
        {
            FriendList = friendList;
        }

        
    }
}
