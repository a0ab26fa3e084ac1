namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// Common contract for views that have a caption, load settings and can be activated.
    /// </summary>
    public interface IView
    {
        /// <summary>
        /// 获取标题
        /// </summary>
        string Caption { get; }

        /// <summary>
        /// 获取视图的加载配置
        /// </summary>
        ViewSetting Setting { get; }

        /// <summary>
        /// 激活视图
        /// </summary>
        void Active();
    }
}
