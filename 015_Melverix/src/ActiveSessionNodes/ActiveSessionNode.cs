/*
 * Tree leaf for a session in Normal status; it gets the session menu only when the local staff
 * member takes part, otherwise no menu is stored or attached.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Modules.Session;
using StaffMenus;
using System.Windows.Controls;

namespace ActiveSessionNodes
{
    class ActiveSessionNode : SessionOverviewTreeSessionNode
    {
        private LocalContextService localContextService = ServiceUnity.LocalContextService;

        public ActiveSessionNode(int depth, ISessionOverviewTree tree, StaffContext staffContext, SessionContext sessionContext)
            : base(depth, tree, staffContext, sessionContext)
        {
            // Session is dereferenced here with no guard, so the constructor needs a non-null
            // session context.
            if (Session.ContainsStaff(GetLocalContext().StaffContext))
            {
                SetContextMenu(StaffContextMenus.GetSessionMenu());
            }

            if (GetSessionContextMenu() != null)
            {
                SetContextMenu((ContextMenu)GetSessionContextMenu());
            }
        }
    }
}
