/*
 * Shared base for a staff member's session group nodes. Subclasses decide which sessions to pass
 * to AddSessionNode. This class picks the child node type from the session status, keeps at most
 * one child per session context, and removes children when a session is destroyed or when this
 * staff member exits it. Children sit one level deeper than the group. After a child is added, a
 * short background delay is followed by a UI-thread check that may select the new session in the
 * tree.
 */
using AcceptTransferNodes;
using ActiveSessionNodes;
using Prism.Events;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Modules.Session;
using Melverix.Linkup.Infrastructure;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using TreeNodes;

namespace StaffNodeBase
{
    class StaffSessionsNodeBase : TreeNodeBase
    {
        private StaffContext _staffContext;
        protected StaffContext StaffContext {
            get { return _staffContext; }
            private set { _staffContext = value; }
        }

        public StaffSessionsNodeBase(int depth, ISessionOverviewTree tree, StaffContext staffContext)
            : base(depth, tree)
        {
            StaffContext = staffContext;
        }

        protected override void EventSubscribe()
        {
            base.EventSubscribe();

            GetEventAggregator()
                .GetEvent<SessionDestroyedEvent>().Subscribe(OnSessionDestroyed, ThreadOption.UIThread);
            GetEventAggregator()
                .GetEvent<StaffExitSessionEvent>().Subscribe(OnStaffExitSession, ThreadOption.UIThread);
        }


        /// <summary>
        /// Linear scan of the children by reference equality on the session context; children that
        /// are not session nodes are skipped, and a null session gives null.
        /// </summary>
        private SessionOverviewTreeSessionNode FindSessionNode(SessionContext session)
        {
            if (session == null) return null;
            foreach (TreeNodeBase node in GetChildren())
            {
                SessionOverviewTreeSessionNode sessionNode = node as SessionOverviewTreeSessionNode;
                if (sessionNode == null) continue;
                if(sessionNode.Session == session)
                    return sessionNode;
            }

            return null;
        }

        protected void AddSessionNode(SessionContext sessionContext)
        {
            // Duplicates are ignored, so callers may feed the same session from several events.
            if (ContainsSessionNode(sessionContext))
                return;

            SessionOverviewTreeSessionNode node = null;
            // Transfering gives an AcceptTransferNode only when this group's staff is the target,
            // Normal gives an ActiveSessionNode and Waiting a waiting node; any other status adds
            // nothing.
            if (sessionContext.Status == EnumSessionStatus.Transfering)
            {
                // the current staff is target transfered staff: need to handle session(accept/refuse);
                if(sessionContext.TransferTargetStaffContext == StaffContext)
                    node = new AcceptTransferNode(Depth + 1, GetTree(), StaffContext, sessionContext);
            }
            else if (sessionContext.Status == EnumSessionStatus.Normal)
            {
                node = new ActiveSessionNode(Depth + 1, GetTree(), StaffContext, sessionContext);
            }
            else if (sessionContext.Status == EnumSessionStatus.Waiting)
            {
                node = new SessionOverviewTreeWaitingSessionNode(Depth + 1, GetTree(), StaffContext, sessionContext);
            }

            if (node != null)
            {
                AddChild(node);

                // Selection runs after a 10 ms pause on a worker thread and then on the
                // dispatcher, so it happens after AddChild has returned; it is skipped when there
                // is no current application.
                Task.Run(() =>
                {
                    Thread.Sleep(10);
                    if (Application.Current == null) return;
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        // With no current or previous activated customer, the new session is
                        // selected. Otherwise it is selected only if its customer is the activated
                        // one, or, when nothing is active, the last activated one. Example:
                        // activated is null and last activated is customer A; a new session for A
                        // is selected, one for B is not.
                        if (GetCustomerContextService().ActivatedCustomerContext == null && GetCustomerContextService().LastActivatedCustomerContext == null)
                        {
                            GetTree().Select(sessionContext);
                        }
                        else
                        {
                            if (sessionContext.CustomerContext == GetCustomerContextService().ActivatedCustomerContext)
                            {
                                GetTree().Select(sessionContext);
                            }
                            else if (GetCustomerContextService().ActivatedCustomerContext == null)
                            {
                                if (sessionContext.CustomerContext == GetCustomerContextService().LastActivatedCustomerContext)
                                {
                                    GetTree().Select(sessionContext);
                                }
                            }
                        }
                    });
                });
            }
        }

        /// <summary>
        /// Does nothing when the session has no node, so destroy, exit and status events may
        /// overlap without harm.
        /// </summary>
        protected void RemoveSessionNode(SessionContext sessionContext)
        {
            if (!ContainsSessionNode(sessionContext))
                return;

            SessionOverviewTreeSessionNode node = FindSessionNode(sessionContext);
            if (node != null)
            {
                RemoveChild(node);
            }
        }

        protected bool ContainsSessionNode(SessionContext sessionContext)
        {
            foreach (TreeNodeBase node in GetChildren())
            {
                SessionOverviewTreeSessionNode sessionNode = node as SessionOverviewTreeSessionNode;
                if (sessionNode == null) continue;
                if (sessionNode.Session == sessionContext)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns a new list in child order; changing it does not change the children.
        /// </summary>
        protected List<SessionContext> GetSessionContexts()
        {
            List<SessionContext> sessionList = new List<SessionContext>();
            foreach (TreeNodeBase node in GetChildren())
            {
                SessionOverviewTreeSessionNode sessionNode = node as SessionOverviewTreeSessionNode;
                if (sessionNode == null) continue;
                sessionList.Add(sessionNode.Session);
            }

            return sessionList;
        }

        private void OnSessionDestroyed(SessionDestroyedEventArgs args)
        {
            SessionContext destroyedSession = args.SessionContext;
            RemoveSessionNode(destroyedSession);
        }

        private void OnStaffExitSession(StaffExitSessionEventArgs args)
        {
            // Only an exit by this group's own staff member removes the node; other staff leaving
            // a shared session leave it in place.
            if (args.StaffContext == StaffContext)
            {
                RemoveSessionNode(args.SessionContext);
            }
        }
    }
}
