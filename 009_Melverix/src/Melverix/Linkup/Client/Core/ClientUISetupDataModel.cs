using System.Collections.Generic;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 视图状态保存返回结果
    /// </summary>
    public class SetupViewSaveResult
    {
        /// <summary>
        /// 获得一个Bool类型值，表示视图数据是否保存完成
        /// </summary>
        public bool Complete { get; set; }

        /// <summary>
        /// 获得一个Bool类型值，表示此处返回的Complete是当前视图的本地变量，只在部分视图使用该变量时才起作用
        /// </summary>
        public bool InCase { get; set; } = true;

        /// <summary>
        /// 获得一个Boolen类型值，指示视图数状态保存结果，若已完成，则表示是否成功
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// 获得一个视图保存结果类型，用于表示视图响应API返回结果
        /// </summary>
        public ApiRequestResult ViewAPIResult { get; set; }

        /// <summary>
        /// 获得一个视图对象，表示该结果是指向哪一个视图
        /// </summary>
        public ISetupPageView View { get; set; }
    }

    /// <summary>
    /// 系统管理页面视图类型
    /// </summary>
    public class SetupPageViewCategory
    {
        public string Title { get; set; }
        /// <summary>
        /// 获得一个集合，包含类型下的所有视图
        /// </summary>
        public List<ISetupPageView> ViewList { get => _ViewList; }

        /// <summary>
        /// Only a getter is exposed, so the list is never null and is filled by adding to it.
        /// </summary>
        private List<ISetupPageView> _ViewList = new List<ISetupPageView>();
    }
}
