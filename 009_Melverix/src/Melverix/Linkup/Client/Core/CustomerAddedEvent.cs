using Prism.Events;


namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 新添加了会员事件
    /// </summary>
    public class CustomerAddedEvent : PubSubEvent<CustomerAddedEventArgs>
    {
    }

    /// <summary>
    /// 新添加了会员事件参数
    /// </summary>
    public class CustomerAddedEventArgs
    {
        /// <summary>
        /// 客户上下文
        /// </summary>
        public CustomerContext CustomerContext { get; private set; }

        /// <summary>
        /// 新添加了会员事件参数
        /// </summary>
        public CustomerAddedEventArgs(CustomerContext customerContext)
        {
            // Stored as given; the args hold the same instance as the collection, not a copy.
            CustomerContext = customerContext;
        }
    }
}
