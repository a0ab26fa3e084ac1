/*
 * Base class that dispatchers instantiate by reflection and route packages to by message type. A
 * subclass sets its type through SetMessageType, usually in OnInitialize, and implements Handle.
 * The service fields copy references from ServiceUnity when the object is constructed, so later
 * changes to ServiceUnity are not seen by an existing handler.
 */
using Melverix.Linkup.SocketContract;
using Prism.Events;
using AutoMapper;

namespace MessageHandling
{
    abstract class MessageHandlerBase
    {
        private MessageType messageType;

        public abstract void Handle(SocketPackage socketPackage);

        public MessageType GetMessageType()
        {
            // If SetMessageType was never called, this returns the enum's default value, and
            // dispatchers will route that value here.
            return messageType;
        }

        protected void SetMessageType(MessageType value)
        {
            messageType = value;
        }

        /// <summary>
        /// Field initializers run before the constructor body, so these services are already set
        /// when OnInitialize runs.
        /// </summary>
        protected IEventAggregator eventAggregator = Melverix.Linkup.Client.Core.ServiceUnity.EventAggregator;
        protected IMapper mapper = Melverix.Linkup.Client.Core.ServiceUnity.Mapper;

        protected Melverix.Linkup.Client.Core.CustomerContextService customerContext = Melverix.Linkup.Client.Core.ServiceUnity.CustomerContext;
        protected Melverix.Linkup.Client.Core.StaffContextService staffContext = Melverix.Linkup.Client.Core.ServiceUnity.StaffContext;
        protected Melverix.Linkup.Client.Core.SessionContextService sessionContext = Melverix.Linkup.Client.Core.ServiceUnity.SessionService;
        protected Melverix.Linkup.Client.Core.LocalContextService localContext = Melverix.Linkup.Client.Core.ServiceUnity.LocalContextService;


        public MessageHandlerBase()
        {
            // This virtual call runs before a subclass constructor body, so overrides can use
            // subclass field initializers but not values set in the subclass constructor.
            OnInitialize();
        }

        protected virtual void OnInitialize()
        {

        }
    }



}
