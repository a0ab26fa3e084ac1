using System;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 会话对话记录视图接口
    /// </summary>
    public interface IDialogMessageListView : IDisposable
    {
        /// <summary>
        /// 获取视图
        /// </summary>
        UserControl View { get; }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="args"></param>
        void Load(DialogMessageListViewLoadArgs args);

        /// <summary>
        /// 清理数据
        /// </summary>
        void Clear();
    }
}
