/*
 * Tree leaf for a session whose transfer targets the shown staff member; it carries the transfer
 * menu, and its default action accepts the transfer instead of activating the customer.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Modules.Session;
using StaffMenus;
using System.Windows.Controls;

namespace AcceptTransferNodes
{
    class AcceptTransferNode : SessionOverviewTreeSessionNode
    {
        public AcceptTransferNode(int depth, ISessionOverviewTree tree, StaffContext staffContext, SessionContext sessionContext)
            : base(depth, tree, staffContext, sessionContext)
        {
            SetContextMenu(StaffContextMenus.GetTransferMenu());

            if (GetSessionContextMenu() != null)
            {
                // The cast picks the inherited ContextMenu overload, not the ContextMenuEx setter
                // declared on the session node.
                SetContextMenu((ContextMenu)GetSessionContextMenu());
            }
        }

        public override void DefaultEvent()
        {
            if (Session == null) return;
            GetSessionService().AcceptTransferringSession(Session);
        }
    }
}
