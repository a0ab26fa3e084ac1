namespace Melverix.Linkup.Client.Modules.StaffPersonalSettings
{
    /// <summary>
    /// Navigation strip paths of this module, in the form NavigationStripView.CreateItem reads:
    /// ms://tab&lt;label=…&gt;/panel/button&lt;Header=…&gt;, names of letters only.
    /// </summary>
    internal static class TreeToolbarNavigationPath
    {
        /// <summary>
        /// The personal tab, shared with the quick reply module.
        /// </summary>
        public const string SetupGroupPath = "ms://Personal";

        public const string PathSeparator = "/";
    }
}
