using Prism.Events;
using Melverix.Linkup.Infrastructure;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户状态发生更改事件
    /// </summary>
    public class CustomerStatusChangedEvent : PubSubEvent<CustomerStatusChangedEventArgs>
    {
    }

    /// <summary>
    /// 客户状态发生更改事件参数
    /// </summary>
    public class CustomerStatusChangedEventArgs
    {
        /// <summary>
        /// 客户上下文
        /// </summary>
        public CustomerContext CustomerContext { get; private set; }

        /// <summary>
        /// 客户之前的状态
        /// </summary>
        public EnumCustomerOnlineStatus OldStatus { get; private set; }

        /// <summary>
        /// 客户当前最新的状态
        /// </summary>
        public EnumCustomerOnlineStatus NewStatus { get; private set; }

        /// <summary>
        /// 客户状态发生更改事件参数
        /// </summary>
        /// <param name="customerContext">客户上下文</param>
        /// <param name="oldStatus">客户之前的状态</param>
        /// <param name="newStatus">客户当前最新的状态</param>
        public CustomerStatusChangedEventArgs(CustomerContext customerContext, EnumCustomerOnlineStatus oldStatus, EnumCustomerOnlineStatus newStatus)
        {
            // OldStatus and NewStatus are stored as passed, with no check that they differ, so
            // handlers may see equal values.
            CustomerContext = customerContext;
            // Keeping the previous status lets a handler move the customer between status filtered
            // lists without tracking the old status itself.
            this.OldStatus = oldStatus;
            this.NewStatus = newStatus;
        }
    }
}
