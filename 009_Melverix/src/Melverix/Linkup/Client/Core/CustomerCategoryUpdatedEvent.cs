/*
 * A Prism pub/sub event raised when a customer's category changes. Subscribers get the Customer
 * itself, not a CustomerContext, in an argument object whose single value is set once in its
 * constructor.
 */
using Melverix.Linkup.Infrastructure;
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户分类已更改事件
    /// </summary>
    public class CustomerCategoryUpdatedEvent : PubSubEvent<CustomerCategoryUpdatedEventArgs>
    {
    }

    /// <summary>
    /// 客户分类更改事件参数
    /// </summary>
    public class CustomerCategoryUpdatedEventArgs
    {
        /// <summary>
        /// 客户
        /// </summary>
        public Customer Customer { get; private set; }

        /// <summary>
        /// 客户分类更改事件
        /// </summary>
        public CustomerCategoryUpdatedEventArgs(Customer customer)
        {
            Customer = customer;
        }
    }
}
