/*
 * A Prism pub/sub event announcing that a customer's external data changed. The payload carries
 * the CustomerContext, passed in as the constructor's customer parameter and read-only afterwards
 * because its setter is private.
 */
using Prism.Events;


namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户外部数据更新事件
    /// </summary>
    public class CustomerExternalDataUpdatedEvent : PubSubEvent<CustomerExternalDataUpdatedEventArgs>
    {
    }

    /// <summary>
    /// 客户外部数据修改事件参数
    /// </summary>
    public class CustomerExternalDataUpdatedEventArgs
    {
        /// <summary>
        /// 客户上下文
        /// </summary>
        public CustomerContext CustomerContext { get; private set; }

        /// <summary>
        /// 客户外部数据修改事件参数
        /// </summary>
        public CustomerExternalDataUpdatedEventArgs(CustomerContext customer)
        {
            CustomerContext = customer;
        }
    }


}
