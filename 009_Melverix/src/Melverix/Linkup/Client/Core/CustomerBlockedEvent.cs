using Melverix.Linkup.Infrastructure;
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户被列为禁用名单事件
    /// </summary>
    public class CustomerBlockedEvent : PubSubEvent<CustomerBlockedEventArgs>
    {
    }

    /// <summary>
    ///  客户被列为禁用名单事件参数
    /// </summary>
    public class CustomerBlockedEventArgs
    {
        /// <summary>
        /// 客户
        /// </summary>
        public Customer Customer { get; private set; }

        /// <summary>
        /// 客户被列为禁用名单事件
        /// </summary>
        public CustomerBlockedEventArgs(Customer customer)
        {
            // The args carry a Customer rather than a CustomerContext, so handlers that need the
            // live context must look it up.
            Customer = customer;
        }
    }
}
