/*
 * Lets the UI thread run its pending dispatcher work before the caller continues.
 */
using System;
using System.Runtime.Versioning;
using System.Security.Permissions;
using System.Windows.Threading;

namespace DispatcherHelpers {
    static class DispatcherUtil {
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public static void PumpMessages(){
            // The nested frame keeps pumping until the Background-priority callback runs, which is
            // queued behind higher-priority work such as rendering and input. That callback clears
            // Continue, which ends the loop.
            var frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(
                DispatcherPriority.Background, new DispatcherOperationCallback(ExitFrame), frame);
            try {
                Dispatcher.PushFrame(frame);
            }
            catch(InvalidOperationException){
            }
        }

        private static object ExitFrame(object param)
{
            ((DispatcherFrame)param).Continue = false;


            return null;
        }
    }
}
