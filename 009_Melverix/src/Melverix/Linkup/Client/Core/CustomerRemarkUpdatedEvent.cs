/*
 * A Prism pub/sub event signalling that a customer's remark was edited. The argument carries only
 * the CustomerContext, supplied through a constructor parameter named customer and fixed by a
 * private setter.
 */
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户备注修改事件
    /// </summary>
    public class CustomerRemarkUpdatedEvent : PubSubEvent<CustomerRemarkUpdatedEventArgs>
    {
    }

    /// <summary>
    /// 客户备注修改事件参数
    /// </summary>
    public class CustomerRemarkUpdatedEventArgs
    {
        /// <summary>
        /// 客户上下文
        /// </summary>
        public CustomerContext CustomerContext { get; private set; }

        /// <summary>
        /// 客户备注修改事件参数
        /// </summary>
        public CustomerRemarkUpdatedEventArgs(CustomerContext customer)
        {
            CustomerContext = customer;
        }
    }


}
