/*
 * Keeps at most one tracked favourites management window and exposes it through the quick reply
 * service interface. ShowFavouriteFileView creates the window when needed, GetFavouriteFileView
 * returns it and CloseFavouriteFileView closes it, all through the shared favouriteFileView field
 * and its IsLoaded state.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Modules.QuicklyReply;
using System.Windows;

namespace QuickReplyBridge
{
    /// <summary>
    ///  quickreply模块接口实现类
    /// </summary>
    class QuickReplyModuleHost : IQuickReplyModuleService
    {
        /// <summary>
        ///  常用语管理窗口实例
        /// </summary>
        FavouriteFileView favouriteFileView;
        /// <summary>
        ///  显示常用语管理窗口
        /// </summary>
        public IFavouriteFileView ShowFavouriteFileView()
        {
            // A stored window that is not loaded is replaced, so only a loaded window is reused.
            if (this.favouriteFileView == null || (this.favouriteFileView != null && !this.favouriteFileView.IsLoaded))
            {
                this.favouriteFileView = new FavouriteFileView();
            }

            this.favouriteFileView.Show();
            // Setting Normal restores a minimized or maximized window before it is activated.
            this.favouriteFileView.WindowState = WindowState.Normal;
            this.favouriteFileView.Activate();
            return this.favouriteFileView;
        }

        /// <summary>
        ///  获取常用语管理窗口实例
        /// </summary>
        public IFavouriteFileView GetFavouriteFileView()
        {
            // Returns null both before the first show and once the stored window is no longer
            // loaded.
            if (this.favouriteFileView == null || (this.favouriteFileView != null && !this.favouriteFileView.IsLoaded))
            {
                return null;
            }
            return this.favouriteFileView;
        }
        /// <summary>
        ///  关闭常用语管理窗口
        /// </summary>
        public void CloseFavouriteFileView()
        {
            // An unloaded or missing window is left as is, so repeated calls do nothing.
            if (this.favouriteFileView != null && this.favouriteFileView.IsLoaded)
            {
                this.favouriteFileView.Close();
            }
        }
        /// <summary>
        /// 创建常用语窗口
        /// </summary>
        public IFavouriteFileView CreateFavouriteFileView()
        {
            // This window is not stored in the field, so the other three methods never see it.
            return new FavouriteFileView();
        }

    }
}
