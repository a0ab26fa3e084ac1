using System;
using System.Diagnostics;
using System.IO;

namespace Melverix.Linkup.Client.Startup
{
    /// <summary>
    /// Started by the Shell's LoginView (BtnModifyLanguage_Click) from the Shell's own folder just
    /// before the Shell shuts down: it waits until the running Shell has exited, then starts the
    /// Shell again so that the new language takes effect.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            foreach (Process shell in Process.GetProcessesByName("Melverix.Linkup.Client.Shell"))
            {
                shell.WaitForExit();
            }
            Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Melverix.Linkup.Client.Shell.exe"));
        }
    }
}
