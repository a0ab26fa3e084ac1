using System.Windows;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 主框架窗口接口
    /// </summary>
    public interface IShellView
    {
        /// <summary>
        /// Whether the main window is currently the active window.
        /// </summary>
        bool IsActive { get; }

        /// <summary>
        /// 获取当前主窗口视图是否处于关闭过程
        /// </summary>
        bool IsClosing { get; }

        /// <summary>
        /// 外部调用者可以设置主窗口视图的所有者为给定的窗口视图，以使主窗口视图位于给定的窗口视图之上
        /// </summary>
        void SetOwner(Window view);

        /// <summary>
        /// 外部调用者可以关闭主窗口视图
        /// </summary>
        void Close();
    }
}
