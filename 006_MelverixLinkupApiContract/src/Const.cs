namespace Melverix.Linkup.ApiContract
{
    public static class Const
    {
        /// <summary>
        /// Menu paths are NavigationRoot + caption + NavigationTail ("ms://tab/panel/").
        /// </summary>
        public static class MenuTags
        {
            public const string NavigationRoot = "ms://Linkup/";

            public const string NavigationTail = "/";
        }
    }
}
