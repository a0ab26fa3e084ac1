/*
 * Carries the staff context whose activity state changed, fixed when the object is built.
 */
namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 用户活动状态改变事件
    /// </summary>
    public class StaffActivatedEventArgs
    {
        public StaffContext StaffContext { get; private set; }

        public StaffActivatedEventArgs(StaffContext staffContext)
        {
            StaffContext = staffContext;
        }
    }
}
