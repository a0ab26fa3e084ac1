namespace Melverix.Linkup.ApiContract
{
    public static class Const
    {
        /// <summary>
        /// Menu paths are "ms://tab/panel/button": NavigationRoot + "&lt;label=" + caption + NavigationTail
        /// gives the tab, NavigationRoot + "/panel/button&lt;Header=" + caption + NavigationTail a button.
        /// </summary>
        public static class MenuTags
        {
            public const string NavigationRoot = "ms://Session";

            public const string NavigationTail = ">";
        }
    }
}
