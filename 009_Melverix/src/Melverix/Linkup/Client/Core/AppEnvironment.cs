using System;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// What the client needs to know of the program and the system it runs on.
    /// </summary>
    public static class AppEnvironment
    {
        /// <summary>
        /// Folder of the running executable; the updaters, the WebView2 runtime and the pages lie
        /// beside it.
        /// </summary>
        public static string StartupPath => System.Windows.Forms.Application.StartupPath;

        /// <summary>
        /// Product name of the running executable, used as the caption of message boxes.
        /// </summary>
        public static string ProductName => System.Windows.Forms.Application.ProductName;

        /// <summary>
        /// Windows 7 is NT 6.1; there the WebView2 runtime shipped beside the executable is used.
        /// </summary>
        public static bool IsWin7 => Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1;
    }
}
