namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// Permission keys checked before gated features; they are matched as exact strings, so
    /// renaming a value breaks the match.
    /// </summary>
    public static class AuthorizeKeys
    {
        /// <summary>
        /// 通关管理
        /// </summary>
        public const string LoginToManagement = "LoginToManagement";

        /// <summary>
        /// 管理留言箱
        /// </summary>
        public const string ManageLeaveMessage = "ManageLeaveMessage";

        /// <summary>
        /// 查询会话历史记录
        /// </summary>
        public const string SearchSessionHistory = "SearchSessionHistory";

        /// <summary>
        /// 网站设置
        /// </summary>
        public const string SiteSettings = "SiteSettings";

        /// <summary>
        /// 监控会话
        /// </summary>
        public const string MonitorSession = "MonitorSession";
    }
}
