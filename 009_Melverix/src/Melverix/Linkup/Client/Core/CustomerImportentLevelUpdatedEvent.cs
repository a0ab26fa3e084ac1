/*
 * A Prism pub/sub event published when a customer's importance level is updated. Its argument
 * wraps the Customer object rather than a CustomerContext and fixes it at construction through a
 * private setter.
 */
using Melverix.Linkup.Infrastructure;
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户的重要等级已更新事件
    /// </summary>
    public class CustomerImportentLevelUpdatedEvent : PubSubEvent<CustomerImportentLevelUpdatedEventArgs>
    {
    }

    /// <summary>
    /// 客户的重要等级已更新事件参数
    /// </summary>
    public class CustomerImportentLevelUpdatedEventArgs
    {
        /// <summary>
        /// 客户
        /// </summary>
        public Customer Customer { get; private set; }

        /// <summary>
        /// 客户的重要等级已更新事件参数
        /// </summary>
        public CustomerImportentLevelUpdatedEventArgs(Customer customer)
        {
            Customer = customer;
        }
    }
}
