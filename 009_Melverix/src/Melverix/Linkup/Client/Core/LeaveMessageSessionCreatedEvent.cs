/*
 * Prism pub/sub event whose payload wraps a SessionAndDialogMessageOutDto from the server model
 * namespace, stored as given at construction and read-only to subscribers.
 */
using Prism.Events;
using Melverix.Linkup.Server.Models.Dto;

namespace Melverix.Linkup.Client.Core
{
    public class LeaveMessageSessionCreatedEvent : PubSubEvent<LeaveMessageSessionCreatedEventArgs>
    {
    }

    public class LeaveMessageSessionCreatedEventArgs
    {
        public SessionAndDialogMessageOutDto SessionAndDialogMessage { get; private set; }

        public LeaveMessageSessionCreatedEventArgs(SessionAndDialogMessageOutDto sessionAndDialogMessage)
        {            
            SessionAndDialogMessage = sessionAndDialogMessage;
        }
    }
}
