/*
 * Sets the global SystemMaintenance flag as soon as a maintenance package arrives. The package
 * content is not read, and nothing here ever clears the flag again.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract;
using SocketPackageHandling;

namespace MessageHandlers.SystemMaintenance
{
    internal class SystemMaintenanceHandler : SocketPackageHandler
    {
        public SystemMaintenanceHandler()
        {
            SetMessageType(MessageType.SystemMaintenance);
        }

        public override void Handle(IPackage package)
        {
            SystemState.SystemMaintenance = true;
        }
    }
}
