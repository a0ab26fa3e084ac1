namespace Melverix.Linkup.Client.Core
{
    using System.Windows;
    /// <summary>
    /// 应用程序配置单元
    /// </summary>
    public static class AppConfigUnity
    {
        /// <summary>
        /// 调试
        /// </summary>
        public static bool Diagnosis => false;
    }
}
