using Melverix.Linkup.Client.Core;

namespace Melverix.Linkup.Client.Modules.Session
{
    /// <summary>
    /// Region names and navigation path parts the module uses; the regions are those the Shell
    /// declares.
    /// </summary>
    internal static class SessionModuleConstants
    {
        public const string STATE_BAR_AREA = RegionNames.StaffStatusArea;

        public const string SESSIONLIST_AREA = RegionNames.ShellLeftRegion;

        public const string CONSULTATION_AREA = RegionNames.ShellRightRegion;

        /// <summary>
        /// The Session tab of the navigation strip: "ms://tab/panel/button".
        /// </summary>
        public const string MENU = "ms://Session";

        public const string DIVIDING_LINE = "/";
    }
}
