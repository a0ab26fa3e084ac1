using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// Api地址已更新变更时产生的事件对象
    /// </summary>
    public class ApiAddressUpdatedEvent : PubSubEvent<ApiAddressUpdatedEventArgs>
    {
    }

    /// <summary>
    /// Api地址已更新变更时产生的事件对象的参数
    /// </summary>
    public class ApiAddressUpdatedEventArgs
    {
        /// <summary>
        /// 获取或设置Api地址
        /// </summary>
        public string ApiAddress { get; set; }

        /// <summary>
        /// 初始化 <see cref="ApiAddressUpdatedEventArgs"/> 类的新实例
        /// </summary>
        /// <param name="apiAddress"></param>
        public ApiAddressUpdatedEventArgs(string apiAddress)
        {
            // The address is stored as given; a null or empty string is not rejected here.
            ApiAddress = apiAddress;
        }
    }
}
