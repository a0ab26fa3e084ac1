/*
 * Favourite-file view contract: Show, Get and Create each return an IFavouriteFileView, while
 * Close takes no argument, so it cannot name the view it closes.
 */
namespace Melverix.Linkup.Client.Core
{
    public interface IQuickReplyModuleService
    {
        /// <summary>
        /// 显示常用文件视图
        /// </summary>
        IFavouriteFileView ShowFavouriteFileView();

        IFavouriteFileView GetFavouriteFileView();

        void CloseFavouriteFileView();

        /// <summary>
        /// 创建常用文件视图
        /// </summary>
        /// <returns></returns>
        IFavouriteFileView CreateFavouriteFileView();
    }
}
