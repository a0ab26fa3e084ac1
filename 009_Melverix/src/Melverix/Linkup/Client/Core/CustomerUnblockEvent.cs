using Melverix.Linkup.Infrastructure;
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户被解除禁用名单事件
    /// </summary>
    public class CustomerUnblockEvent : PubSubEvent<CustomerUnblockEventArgs>
    {
    }

    /// <summary>
    /// 客户被解除禁用名单事件参数
    /// </summary>
    public class CustomerUnblockEventArgs
    {
        /// <summary>
        /// 客户
        /// </summary>
        public Customer Customer { get; private set; }

        /// <summary>
        /// 客户被解除禁用名单事件
        /// </summary>
        public CustomerUnblockEventArgs(Customer customer)
        {
            // Stored as given with no null check; handlers get the same Customer instance the
            // publisher passed.
            Customer = customer;
        }
    }
}
