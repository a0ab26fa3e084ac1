using Melverix.Linkup.Client.Controls;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 设置页面接口
    /// </summary>
    public interface ISetupPageView
    {
        /// <summary>
        /// Set by the hosting setup window so the page can use its cover and message boxes.
        /// </summary>
        ISetupView SetupView { get; set; }

        /// <summary>
        /// 页面名称
        /// </summary>
        string ViewName { get; }

        /// <summary>
        /// 标题
        /// </summary>
        string Title { get; }

        /// <summary>
        /// 如果页面被包含在设置窗口中
        /// </summary>
        bool InCase { get; }

        /// <summary>
        /// 保存
        /// </summary>
        void Save(Action<SetupViewSaveResult> callback);

        /// <summary>
        /// 验证数据
        /// </summary>
        bool Validate();

        /// <summary>
        /// 校验数据
        /// </summary>
        /// <returns></returns>
        Task<bool> ValidateAsync();

        /// <summary>
        /// The WPF control the setup window hosts for this page.
        /// </summary>
        UserControl View { get; }

    }

    /// <summary>
    /// 通关菜单接口
    /// </summary>
    public interface ISetupView
    {
        /// <summary>
        /// Raised once the cover overlay becomes visible.
        /// </summary>
        event EventHandler CoverShowed;

        /// <summary>
        /// Raised once the cover overlay is hidden again.
        /// </summary>
        event EventHandler CoverHid;

        /// <summary>
        /// 封面
        /// </summary>
        IUIElementCover Cover { get; }

        /// <summary>
        /// 弹出消息
        /// </summary>
        /// <param name="message"></param>
        void ShowMessageBox(string message, MessageBoxImage image, MessageBoxButton button);
        /// <summary>
        /// Same as the overload above, but reports the chosen button through the callback.
        /// </summary>
        void ShowMessageBox(string message, MessageBoxImage image, MessageBoxButton button, Action<MessageBoxResult> callback);

        /// <summary>
        /// 显示遮罩
        /// </summary>
        /// <param name="childContent">被遮罩的内容(FrameworkElement)</param>
        /// <param name="closeButton">是否显示关闭按钮</param>
        void ShowCover(FrameworkElement childContent, bool closeButton);
    }
}
