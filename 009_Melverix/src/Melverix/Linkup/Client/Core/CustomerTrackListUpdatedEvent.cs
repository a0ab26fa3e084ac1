using Melverix.Linkup.Infrastructure;
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户访问记录发生了更改
    /// </summary>
    public class CustomerTrackListUpdatedEvent : PubSubEvent<CustomerTrackListUpdatedEventArgs>
    {
    }

    /// <summary>
    /// 客户访问记录发生了更改事件参数
    /// </summary>
    public class CustomerTrackListUpdatedEventArgs
    {
        /// <summary>
        /// 客户
        /// </summary>
        public Customer Customer { get; private set; }

        /// <summary>
        /// 客户访问记录发生了更改事件参数
        /// </summary>
        /// <param name="customer">客户</param>
        public CustomerTrackListUpdatedEventArgs(Customer customer)
        {
            // Only the customer is carried; handlers reload or read the track list themselves.
            Customer = customer;
        }
    }
}
