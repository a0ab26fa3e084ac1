namespace Melverix.Linkup.Client.Modules.SiteSettings
{
    /// <summary>
    /// ViewName of the setup pages that read it from here; SetupView.ShowSetupPage finds a page by it.
    /// </summary>
    internal static class ConstViewName
    {
        public const string SiteSettingsView_WebChatStyle = "Melverix.Linkup.Client.Modules.SiteSettings.SiteSettingsView_WebChatStyle";
        public const string SiteSettingsView_MiniWebChat = "Melverix.Linkup.Client.Modules.SiteSettings.SiteSettingsView_MiniWebChat";
    }
}
