/*
 * Pairs the staff context joining a session with that session's context. Both are fixed at
 * construction and serve as the payload of StaffJoinInSessionEvent.
 */
namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 用户加入会话
    /// </summary>
    public class StaffJoinInSessionEventArgs
    {
        public StaffContext StaffContext { get; private set; }
        public SessionContext SessionContext { get; private set; }

        /// <summary>
        /// 用户加入会话
        /// </summary>
        public StaffJoinInSessionEventArgs(StaffContext staffContext, SessionContext session)
        {
            StaffContext = staffContext;
            SessionContext = session;
        }
    }
}
