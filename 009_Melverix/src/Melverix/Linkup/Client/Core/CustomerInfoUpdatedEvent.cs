/*
 * A Prism pub/sub event for general changes to a customer's displayed details. Subscribers receive
 * the CustomerContext, which the argument's constructor assigns once and which cannot be replaced
 * afterwards.
 */
using Prism.Events;


namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户的名字、头像、来源页面、网页标题、等其它信息更改事件
    /// </summary>
    public class CustomerInfoUpdatedEvent : PubSubEvent<CustomerInfoUpdatedEventArgs>
    {
    }

    /// <summary>
    /// 客户的名字、头像、来源页面、网页标题、等其它信息更改事件参数
    /// </summary>
    public class CustomerInfoUpdatedEventArgs
    {
        /// <summary>
        /// 客户上下文
        /// </summary>
        public CustomerContext CustomerContext { get; private set; }

        /// <summary>
        /// 客户的名字、头像、来源页面、网页标题、等其它信息更改事件
        /// </summary>
        public CustomerInfoUpdatedEventArgs(CustomerContext customerContext)
        {
            CustomerContext = customerContext;
        }
    }
}
