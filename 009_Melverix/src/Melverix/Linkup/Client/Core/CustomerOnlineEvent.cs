using Prism.Events;


namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户已上线事件
    /// </summary>
    public class CustomerOnlineEvent : PubSubEvent<CustomerOnlineEventArgs>
    {
    }

    /// <summary>
    /// 客户已上线事件参数
    /// </summary>
    public class CustomerOnlineEventArgs
    {
        /// <summary>
        /// 客户上下文
        /// </summary>
        public CustomerContext CustomerContext { get; private set; }

        /// <summary>
        /// 客户已上线事件参数
        /// </summary>
        public CustomerOnlineEventArgs(CustomerContext customerContext)
        {
            // Stored as given; this is the same context object that the collection's online
            // filters read.
            CustomerContext = customerContext;
        }
    }
}
