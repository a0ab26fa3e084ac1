/*
 * Wraps user32.dll message functions and works out user idle time by subtracting the last input
 * tick from the current tick count.
 */
#pragma warning disable IDE1006 // 命名样式
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

namespace Melverix.Linkup.Client.Core.Win32
{
    public class User32
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        [SuppressUnmanagedCodeSecurity]
        public static extern bool PeekMessage(out Message msg, IntPtr hWnd, uint messageFilterMin, uint messageFilterMax, uint flags);


        /// <summary>
        /// The A entry point marshals the string lParam as ANSI text.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, string lParam);


        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr PostMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);


        [DllImport("user32.dll")]
        static extern bool GetLastInputInfo(ref LastInputInfo plii);

        public static long GetIdleTick()
        {
            LastInputInfo lastinput = new LastInputInfo();
            // GetLastInputInfo needs the struct size set before the call, otherwise it fails.
            lastinput.Size = Marshal.SizeOf(lastinput);
            // Failure returns 0. Otherwise, for example, a TickCount of 50000 and a last input
            // time of 47000 give 3000 ms idle.
            if (!GetLastInputInfo(ref lastinput))
                return 0;
            else
                return Environment.TickCount - (long)lastinput.Time;
        }
    }
}
