namespace Melverix.Linkup.Client.Modules.SiteSettings
{
    /// <summary>
    /// Navigation strip paths of this module, in the form NavigationStripView.CreateItem reads:
    /// ms://tab&lt;label=…&gt;/panel/button&lt;Header=…&gt;, names of letters only.
    /// </summary>
    internal static class NavigationItem
    {
        /// <summary>
        /// The site tab, shared with the robot module.
        /// </summary>
        public const string 小林坐席端 = "ms://Site";
    }
}
