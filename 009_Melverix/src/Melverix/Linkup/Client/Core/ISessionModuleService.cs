/*
 * Factory for send-offline-message views; callers should dispose the IDisposable view it returns.
 */
namespace Melverix.Linkup.Client.Core
{
    public interface ISessionModuleService
    {
        /// <summary>
        /// 创建发送留言视图
        /// </summary>
        /// <returns></returns>
        ISendOfflineMessageView CreateSendOfflineMessageView();
    }
}
