using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Infrastructure;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Modules.Session
{
    /// <summary>
    /// 表示会话概览树中的等待会话节点。
    /// </summary>
    internal class SessionOverviewTreeWaitingSessionNode : SessionOverviewTreeSessionNode
    {
        /// <summary>
        /// 创建等待会话节点。
        /// </summary>
        /// <param name="level">节点所在的树级别。</param>
        /// <param name="sessionOverviewTree">节点所属的会话概览树。</param>
        /// <param name="staffContext">员工上下文对象。</param>
        /// <param name="sessionContext">会话上下文对象。</param>
        public SessionOverviewTreeWaitingSessionNode(int level, ISessionOverviewTree sessionOverviewTree, StaffContext staffContext, SessionContext sessionContext) : base(level, sessionOverviewTree, staffContext, sessionContext)
        {
            // The waiting menu is set first, and a non-null GetSessionContextMenu result replaces it.
            SetContextMenu(StaffMenus.StaffContextMenus.GetWaitingMenu());

            if (GetSessionContextMenu() != null)
            {
                SetContextMenu((ContextMenu)GetSessionContextMenu());
            }
        }

        /// <summary>
        /// 默认事件处理方法。
        /// </summary>
        public override void DefaultEvent()
        {
            base.DefaultEvent();
            // The base default handling runs before the session is accepted, so accepting is the
            // last step when the node is opened.
            GetSessionService().AcceptWatingSession(Session);
        }
    }
}
