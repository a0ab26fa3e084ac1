/*
 * Carries the staff context that became invalid, set once at construction and read-only
 * afterwards.
 */
namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 员工失效事件
    /// </summary>
    public class StaffInvalidEventArgs
    {
        public StaffContext StaffContext { get; private set; }

        public StaffInvalidEventArgs(StaffContext staffContext)
        {
            StaffContext = staffContext;
        }
    }
}
