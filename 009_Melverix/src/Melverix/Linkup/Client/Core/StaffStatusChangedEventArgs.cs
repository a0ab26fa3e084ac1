/*
 * Describes a change in a staff member's online status: the staff context plus the status before
 * and after. All three are set once by the constructor, so handlers see a fixed pair of values.
 */
using Melverix.Linkup.Infrastructure;

namespace Melverix.Linkup.Client.Core
{

    public class StaffStatusChangedEventArgs
    {
        public StaffContext StaffContext { get; private set; }

        /// <summary>
        /// 原来的状态
        /// </summary>
        public EnumStaffOnlineStatus OldStatus { get; private set; }

        /// <summary>
        /// 新的状态
        /// </summary>
        public EnumStaffOnlineStatus NewStatus { get; private set; }

        public StaffStatusChangedEventArgs(StaffContext staffContext, EnumStaffOnlineStatus oldStatus, EnumStaffOnlineStatus newStatus)
        {
            StaffContext = staffContext;
            OldStatus = oldStatus;
            NewStatus = newStatus;
        }
    }
}
