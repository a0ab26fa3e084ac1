/*
 * A Prism pub/sub event raised after a customer's display nickname changes. The argument holds the
 * CustomerContext and, separately, the previous name as OldName.
 */
using Prism.Events;


namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户显示昵称修改了事件
    /// </summary>
    public class CustomerNameUpdatedEvent : PubSubEvent<CustomerNameUpdatedEventArgs>
    {
    }

    /// <summary>
    /// 客户显示昵称修改了事件参数
    /// </summary>
    public class CustomerNameUpdatedEventArgs
    {
        /// <summary>
        /// 旧的显示昵称
        /// </summary>
        public string OldName { get; private set; }

        /// <summary>
        /// 客户上下文
        /// </summary>
        public CustomerContext CustomerContext { get; private set; }

        /// <summary>
        /// 客户显示昵称修改了事件参数
        /// </summary>
        public CustomerNameUpdatedEventArgs(CustomerContext customer, string oldName)
        {
            // The constructor takes the context first and the old name second, so callers must
            // keep that order; both values are fixed after this.
            CustomerContext = customer;
            OldName = oldName;
        }
    }
}
