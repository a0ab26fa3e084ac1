/*
 * Keeps a tree node of waiting sessions assigned to one staff member. The constructor sets a
 * localized header and adds a child for each non-null waiting session for which
 * IsAssignTo(staffContext) is true. Afterwards, created and status-changed events, delivered on
 * the UI thread, add and remove children to keep that set current.
 */
using Prism.Events;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Client.Modules.Session;
using Melverix.Linkup.Infrastructure;
using StaffNodeBase;

namespace WaitingSessionTree
{
    /// <summary>
    /// 表示等待会话节点。
    /// </summary>
    internal class WaitingSessionsNode : StaffSessionsNodeBase
    {
        /// <summary>
        /// 初始化 <see cref="WaitingSessionsNode"/> 类的新实例。
        /// </summary>
        /// <param name="level">节点在树形结构中的层级。</param>
        /// <param name="sessionOverviewTree">会话总览树。</param>
        /// <param name="staffContext">员工上下文。</param>
        public WaitingSessionsNode(int level, ISessionOverviewTree sessionOverviewTree, StaffContext staffContext) : base(level, sessionOverviewTree, staffContext)
        {
            Header = ShellLanguage.Current.Session_Tree_Waiting;

            // Null entries are skipped, and IsAssignTo keeps only sessions meant for this staff
            // context.
            foreach (SessionContext item in GetSessionService().GetWaitingSession())
            {
                if (item != null && item.IsAssignTo(staffContext))
                {
                    AddSessionNode(item);
                }
            }

            InitializeChildren();
        }

        /// <summary>
        /// 初始化子节点。
        /// </summary>
        private void InitializeChildren()
        {
        }

        /// <summary>
        /// The base subscriptions are kept by calling base first. UIThread delivery lets the
        /// handlers change tree nodes on the dispatcher thread.
        /// </summary>
        protected override void EventSubscribe()
        {
            base.EventSubscribe();
            GetEventAggregator().GetEvent<SessionCreatedEvent>().Subscribe(OnAfterSessionCreated, ThreadOption.UIThread);
            GetEventAggregator().GetEvent<SessionStatusChangedEvent>().Subscribe(OnAfterSessionStatusChanged, ThreadOption.UIThread);
        }

        private void OnAfterSessionCreated(SessionCreatedEventArgs obj)
        {
            var session = obj.SessionContext;

            // Sessions created in any other status are ignored here. They can join later through a
            // status change to Waiting.
            if (session.Status == EnumSessionStatus.Waiting)
            {
                if (session.IsAssignTo(StaffContext))
                {
                    AddSessionNode(session);
                }
            }
        }

        private void OnAfterSessionStatusChanged(SessionStatusChangedEventArgs obj)
        {
            var session = obj.SessionContext;

            // Example: Waiting to another status removes the node if it is present, and the second
            // branch is skipped. Another status to Waiting skips removal and adds the node when
            // the session is assigned. A change for a session that was never listed removes
            // nothing.
            if (obj.SessionContext.Status != EnumSessionStatus.Waiting)
            {
                if (ContainsSessionNode(session))
                {
                    RemoveSessionNode(session);
                }
            }

            if (obj.SessionContext.Status == EnumSessionStatus.Waiting)
            {
                if (session.IsAssignTo(StaffContext))
                {
                    AddSessionNode(session);
                }
            }
        }
    }
}
