/*
 * Defines a Prism pub-sub event and its payload. The payload reports, as a TimeSpan, how long a
 * staff member has stayed in the current state, together with the staff context. Both values are
 * fixed when the payload is built.
 */
using System;
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 员工在这个状态下存活了多少时间
    /// </summary>
    public class StaffStatusKeepTimeEvent : PubSubEvent<StaffStatusKeepTimeEventArgs>
    {
    }

    /// <summary>
    /// 员工在这个状态下存活了多少时间
    /// </summary>
    public class StaffStatusKeepTimeEventArgs
    {
        /// <summary>
        /// 时间
        /// </summary>
        public TimeSpan TimeSpan { get; private set; }

        /// <summary>
        /// 员工
        /// </summary>
        public StaffContext StaffContext { get; private set; }

        /// <summary>
        /// 员工在这个状态下存活了多少时间
        /// </summary>
        public StaffStatusKeepTimeEventArgs(TimeSpan timeSpan, StaffContext staffContext)
        {
            TimeSpan = timeSpan;
            StaffContext = staffContext;
        }
    }
}
