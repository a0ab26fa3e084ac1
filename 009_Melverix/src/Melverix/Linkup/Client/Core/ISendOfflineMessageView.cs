using Melverix.Linkup.Server.Models.Dto;
using System;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 发送留言视图接口
    /// </summary>
    public interface ISendOfflineMessageView : IDisposable
    {
        /// <summary>
        /// 获取视图
        /// </summary>
        UserControl View { get; }

        /// <summary>
        /// 获取服务客户ID，如果未选中服务客户，則返回null
        /// </summary>
        Guid? CustomerId { get; }

        /// <summary>
        /// 获取服务客户名称，如果未选中服务客户，則返回null
        /// </summary>
        string CustomerName { get; }

        /// <summary>
        /// 设置开始创建员工留言会话过程，void 方法
        /// </summary>
        Action StartCreateStaffLeaveMessageSession { get; set; }

        /// <summary>
        /// 设置结束创建员工留言会话过程，参数类型 ApiRequestResult&lt;SessionAndDialogMessageOutDto&gt;，void 方法
        /// </summary>
        Action<ApiRequestResult<SessionAndDialogMessageOutDto>> EndCreateStaffLeaveMessageSession { get; set; }

        /// <summary>
        /// 设置服务客户
        /// </summary>
        void SetCustomer(Guid? id, string name);

        /// <summary>
        /// 清空服务客户
        /// </summary>
        void ClearCustomer();
    }
}
