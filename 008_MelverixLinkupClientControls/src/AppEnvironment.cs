using System;

namespace Melverix.Linkup.Client.Controls
{
    /// <summary>
    /// What the controls need to know of the system they run on.
    /// </summary>
    internal static class AppEnvironment
    {
        /// <summary>
        /// Windows 7 is NT 6.1; there the browser is taken from the runtime folder shipped beside
        /// the executable.
        /// </summary>
        public static bool IsWin7
        {
            get { return Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1; }
        }
    }
}
