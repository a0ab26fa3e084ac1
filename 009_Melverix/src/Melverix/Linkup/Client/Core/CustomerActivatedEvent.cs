using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户被激活事件
    /// </summary>
    public class CustomerActivatedEvent : PubSubEvent<CustomerActivatedEventArgs>
    {
    }

    /// <summary>
    /// 客户激活事件参数
    /// </summary>
    public class CustomerActivatedEventArgs
    {
        /// <summary>
        /// 客户上下文
        /// </summary>
        public CustomerContext CustomerContext { get; private set; }

        /// <summary>
        /// 客户激活事件参数
        /// </summary>
        public CustomerActivatedEventArgs(CustomerContext customerContext)
        {
            // Stored as given; a null context passed in reaches every subscriber unchanged.
            CustomerContext = customerContext;
        }
    }
}
