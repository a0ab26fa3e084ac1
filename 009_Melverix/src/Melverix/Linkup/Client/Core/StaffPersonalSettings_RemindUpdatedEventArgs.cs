/*
 * Carries the updated remind settings to subscribers of StaffPersonalSettings_RemindUpdatedEvent;
 * the value is fixed once in the constructor.
 */
namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客服设置-提醒已更新事件参数。
    /// </summary>
    public class StaffPersonalSettings_RemindUpdatedEventArgs
    {
        #region Properties

        /// <summary>
        /// 客服个人设置-提醒。
        /// </summary>
        public StaffPersonalSettings_Remind StaffPersonalSettings_Remind { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// 初始化客服设置-提醒已更新事件参数。
        /// </summary>
        public StaffPersonalSettings_RemindUpdatedEventArgs(StaffPersonalSettings_Remind staffPersonalSettings_Remind)
        {
            // Stored as given, with no null check.
            this.StaffPersonalSettings_Remind = staffPersonalSettings_Remind;
        }

        #endregion
    }
}
