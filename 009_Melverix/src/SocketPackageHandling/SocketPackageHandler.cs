/*
 * Base class for package handlers. Each subclass implements Handle and sets the MessageType it
 * answers. The protected fields take their services from ServiceUnity when the handler is built.
 * The constructor calls the virtual Init, so an override runs after these fields are set but
 * before the subclass constructor body runs.
 */
using AutoMapper;
using Prism.Events;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.SocketContract;

namespace SocketPackageHandling
{
    internal abstract class SocketPackageHandler
    {
        public abstract void Handle(IPackage package);

        public MessageType MessageType { get; protected set; }

        public MessageType GetMessageType() => MessageType;

        protected void SetMessageType(MessageType value) => MessageType = value;

        protected IEventAggregator EventBus = ServiceUnity.EventAggregator;
        protected IMapper ObjectMapper = ServiceUnity.Mapper;
        protected CustomerContextService CustomerContextService = ServiceUnity.CustomerContext;
        protected StaffContextService StaffContextService = ServiceUnity.StaffContext;
        protected SessionContextService SessionContextService = ServiceUnity.SessionService;
        protected LocalContextService SystemState = ServiceUnity.LocalContextService;

        public SocketPackageHandler()
        {
            Init();
        }

        protected virtual void Init()
        {
        }
    }
}
