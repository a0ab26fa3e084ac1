namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 员工添加事件
    /// </summary>
    public class StaffAddedEventArgs
    {
        /// <summary>
        /// 被添加的员工上下文
        /// </summary>
        public StaffContext StaffContext { get; private set; }

        /// <summary>
        /// 员工添加事件
        /// </summary>
        public StaffAddedEventArgs(StaffContext staffContext)
        {
            // Payload for StaffAddedEvent; the context cannot be replaced afterwards.
            StaffContext = staffContext;
        }
    }
}
