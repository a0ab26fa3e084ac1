/*
 * Group node under the Transferring header that shows sessions being transferred to this staff
 * member. It loads them from the session service by staff id. On each status change it removes
 * sessions that have left Transfering status and adds those whose transfer targets this staff.
 */
using Prism.Events;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Client.Modules.Session;
using Melverix.Linkup.Infrastructure;
using StaffNodeBase;

namespace TransferringSessionNodes
{
    class TransferringSessionsNode : StaffSessionsNodeBase
    {
        public TransferringSessionsNode(int depth, ISessionOverviewTree tree, StaffContext staffContext)
            : base(depth, tree, staffContext)
        {
            Header = ShellLanguage.Current.Session_Tree_Transferring;
            var sessions = GetSessionService().GetTransferingSessionByStaff(staffContext.Staff.Id);
            foreach (var session in sessions)
            {
                // Only Transfering sessions are passed on, and AddSessionNode further requires
                // this staff to be the transfer target.
                if (session == null || session.Status != EnumSessionStatus.Transfering)
                    continue;

                AddSessionNode(session);
            }
        }

        protected override void EventSubscribe()
        {
            base.EventSubscribe();

            GetEventAggregator().GetEvent<SessionStatusChangedEvent>()
                .Subscribe(OnSessionStatusChanged, ThreadOption.UIThread);
        }

        private void OnSessionStatusChanged(SessionStatusChangedEventArgs args)
        {
            SessionContext sessionContext = args.SessionContext;
            // Removal and addition are separate checks on opposite status conditions, so one event
            // does at most one of them.
            if(args.SessionContext.Status != EnumSessionStatus.Transfering)
            {
                if (ContainsSessionNode(sessionContext))
                    RemoveSessionNode(sessionContext);
            }

            if (args.SessionContext.Status == EnumSessionStatus.Transfering &&
                sessionContext.TransferTargetStaffContext == StaffContext)
            {
                AddSessionNode(sessionContext);
            }
        }
    }
}
