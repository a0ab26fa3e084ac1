namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// These strings are region keys. Any view registration or XAML region name using them must
    /// match exactly, so changing a value breaks the link.
    /// </summary>
    public static class RegionNames
    {
        #region 终端导航栏区域

        /// <summary>
        /// 终端导航栏区域。
        /// </summary>
        public const string NavigationArea = "NavigationArea";

        #endregion

        #region 客服状态区域

        /// <summary>
        /// 客服状态区域。
        /// </summary>
        public const string StaffStatusArea = "StaffStatusArea";

        #endregion

        #region 客户信息摘要区域

        /// <summary>
        /// 客户信息摘要区域。
        /// </summary>
        public const string CustomerInfoSummary = "CustomerInfoSummary";

        #endregion

        #region 对话框区域

        /// <summary>
        /// Region for hosting dialog content.
        /// </summary>
        public const string DialogRegion = "DialogRegion";

        #endregion

        #region 主窗口左侧区域

        /// <summary>
        /// Region for the left side of the main window.
        /// </summary>
        public const string ShellLeftRegion = "ShellLeftRegion";

        #endregion

        #region 主窗口右侧区域

        /// <summary>
        /// Region for the right side of the main window.
        /// </summary>
        public const string ShellRightRegion = "ShellRightRegion";

        #endregion

        #region 状态栏区域

        /// <summary>
        /// Region for the status bar.
        /// </summary>
        public const string StatusBar = "StatusBar";

        #endregion 

        #region 客户回访列表区域

        /// <summary>
        /// 客户回访列表区域。
        /// </summary>
        public const string CustomerTrackList = "CustomerTrackList";

        #endregion

        #region 客户备注区域

        /// <summary>
        /// 客户备注区域。
        /// </summary>
        public const string CustomerRemark = "CustomerRemark";

        #endregion

        #region 会话外部数据列表区域

        /// <summary>
        /// 会话外部数据列表区域。
        /// </summary>
        public const string SessionExternalData = "SessionExternalData";

        #endregion

        #region 客户外部数据列表区域

        /// <summary>
        /// 客户外部数据列表区域。
        /// </summary>
        public const string CustomerExternalData = "CustomerExternalData";

        #endregion

        #region 模块视图所在区域

        /// <summary>
        /// History portal region: a tab of the shell's right region.
        /// </summary>
        public const string ContentRegion = ShellRightRegion;

        /// <summary>
        /// Quick reply portal region: a tab of the shell's right region.
        /// </summary>
        public const string WorkSpaceRegion = ShellRightRegion;

        #endregion
    }
}
