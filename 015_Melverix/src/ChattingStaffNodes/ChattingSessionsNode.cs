/*
 * Group node under the Chatting header that lists a staff member's sessions in Normal status. It
 * fills itself once from the session service, then follows session events on the UI thread.
 * Creation, staff joining and status changes add nodes, while Destroyed status and the base
 * class's destroy and exit events remove them. AddSessionNode ignores sessions already present, so
 * repeated events do not duplicate nodes.
 */
using Prism.Events;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Client.Modules.Session;
using Melverix.Linkup.Infrastructure;
using StaffNodeBase;

namespace ChattingStaffNodes
{
    class ChattingSessionsNode : StaffSessionsNodeBase
    {
        public ChattingSessionsNode(int depth, ISessionOverviewTree tree, StaffContext staffContext)
            : base(depth, tree, staffContext)
        {
            Header = ShellLanguage.Current.Session_Tree_Chatting;

            var sessions = GetSessionService().GetSessionListByStaff(EnumSessionStatus.Normal, staffContext);
            foreach (var session in sessions)
            {
                // Each returned session is checked again, so nulls and sessions that are not
                // Normal are skipped.
                if (session == null || session.Status != EnumSessionStatus.Normal)
                    continue;
                AddSessionNode(session);
            }
        }

        protected override void EventSubscribe()
        {
            base.EventSubscribe();

            GetEventAggregator().GetEvent<SessionCreatedEvent>()
                .Subscribe(OnSessionCreated, ThreadOption.UIThread);
            GetEventAggregator().GetEvent<StaffJoinInSessionEvent>()
                .Subscribe(OnStaffJoinInSession, ThreadOption.UIThread);
            GetEventAggregator().GetEvent<SessionStatusChangedEvent>()
                .Subscribe(OnSessionStatusChanged, ThreadOption.UIThread);
        }

        private void OnSessionCreated(SessionCreatedEventArgs args)
        {
            SessionContext sessionContext = args.SessionContext;
            // No status check here: AddSessionNode picks the node type from the status and adds
            // nothing for statuses it does not handle.
            if (sessionContext.ContainsStaff(StaffContext))
                AddSessionNode(sessionContext);
        }

        private void OnStaffJoinInSession(StaffJoinInSessionEventArgs args)
        {
            SessionContext sessionContext = args.SessionContext;
            if (sessionContext.ContainsStaff(StaffContext) && sessionContext.Status == EnumSessionStatus.Normal)
                AddSessionNode(args.SessionContext);
        }

        private void OnSessionStatusChanged(SessionStatusChangedEventArgs args)
        {
            SessionContext sessionContext = args.SessionContext;
            if (!sessionContext.ContainsStaff(StaffContext))
            {
                return;
            }

            // Other statuses, such as Transfering or Waiting, leave an existing node in place.
            if (sessionContext.Status == EnumSessionStatus.Normal)
            {
                AddSessionNode(sessionContext);
            }
            else if(sessionContext.Status == EnumSessionStatus.Destroyed)
            {
                RemoveSessionNode(sessionContext);
            }
        }
    }
}
