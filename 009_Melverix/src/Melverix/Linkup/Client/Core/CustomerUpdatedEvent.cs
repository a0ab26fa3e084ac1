using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户信息更新事件
    /// </summary>
    public class CustomerUpdatedEvent : PubSubEvent<CustomerUpdatedEventArgs>
    {
    }

    /// <summary>
    /// 客户信息更新事件参数
    /// </summary>
    public class CustomerUpdatedEventArgs
    {
        /// <summary>
        /// 客户上下文
        /// </summary>
        public CustomerContext CustomerContext { get; private set; }

        /// <summary>
        /// 客户信息更新事件参数
        /// </summary>
        public CustomerUpdatedEventArgs(CustomerContext customer)
        {
            // The args hold the very context object that was passed in, so subscribers see later
            // changes made to it.
            CustomerContext = customer;
        }
    }


}
