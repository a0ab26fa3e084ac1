namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 热键模式
    /// </summary>
    public enum HotKeyMode
    {
        /// <summary>
        /// 全局
        /// </summary>
        Global,

        /// <summary>
        /// 程序
        /// </summary>
        Application,
    }
}
