using Melverix.Linkup.Infrastructure;
using Prism.Events;


namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户对话记录发生了更改
    /// </summary>
    public class CustomerDialogListUpdatedEvent : PubSubEvent<CustomerDialogListUpdatedEventArgs>
    {
    }

    /// <summary>
    /// 客户对话记录发生了更改事件参数
    /// </summary>
    public class CustomerDialogListUpdatedEventArgs
    {
        /// <summary>
        /// 客户
        /// </summary>
        public Customer Customer { get; private set; }

        /// <summary>
        /// 客户对话记录发生了更改事件参数
        /// </summary>
        /// <param name="customer">客户</param>
        public CustomerDialogListUpdatedEventArgs(Customer customer)
        {
            // Only the customer is carried; the changed dialog records are not part of the args.
            Customer = customer;
        }
    }
}
