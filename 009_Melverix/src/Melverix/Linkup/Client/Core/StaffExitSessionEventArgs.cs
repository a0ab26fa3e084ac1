/*
 * Pairs the staff context leaving a session with that session's context. Both are set once by the
 * constructor and are read-only afterwards.
 */
namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客服人员退出会话
    /// </summary>
    public class StaffExitSessionEventArgs
    {
        public StaffContext StaffContext { get; private set; }
        public SessionContext SessionContext { get; private set; }

        public StaffExitSessionEventArgs(StaffContext staffContext, SessionContext session)
        {
            StaffContext = staffContext;
            SessionContext = session;
        }
    }
}
