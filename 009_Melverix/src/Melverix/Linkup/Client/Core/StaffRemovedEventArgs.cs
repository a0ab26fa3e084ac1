namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 员工上下文已经被删除
    /// </summary>
    public class StaffRemovedEventArgs
    {
        /// <summary>
        /// 被删除的员工上下文
        /// </summary>
        public StaffContext StaffContext { get; private set; }

        /// <summary>
        /// 员工上下文已经被删除
        /// </summary>
        public StaffRemovedEventArgs(StaffContext staffContext)
        {
            // Payload for StaffRemovedEvent; the context cannot be replaced afterwards.
            StaffContext = staffContext;
        }
    }
}
