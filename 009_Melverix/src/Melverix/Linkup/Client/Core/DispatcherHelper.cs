/*
 * Runs a nested dispatcher loop on the current thread until the queued Background-priority
 * ExitFrames callback clears the frame's Continue flag. Work queued at higher priority, such as
 * input and rendering, is therefore processed before DoEvents returns.
 */
using System;
using System.Windows.Threading;

namespace Melverix.Linkup.Client.Core
{
    public static class DispatcherHelper
    {
        /// <summary>
        /// 等子线程运行一帧的动作之后再返回，如果是while循环中则运行一次循环
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public static void DoEvents()
        {
            DispatcherFrame frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background,
                        new DispatcherOperationCallback(ExitFrames), frame);
            // If PushFrame throws InvalidOperationException, the call simply returns.
            try { Dispatcher.PushFrame(frame); }
            catch (InvalidOperationException) { }
        }
        private static object ExitFrames(object frame)
        {
            ((DispatcherFrame)frame).Continue = false;
            return null;
        }
    }
}
