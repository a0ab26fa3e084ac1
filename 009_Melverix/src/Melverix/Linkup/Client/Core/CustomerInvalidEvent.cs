using Prism.Events;


namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户失效事件
    /// </summary>
    public class CustomerInvalidEvent : PubSubEvent<CustomerInvalidEventArgs>
    {
    }

    /// <summary>
    /// 客户失效事件参数
    /// </summary>
    public class CustomerInvalidEventArgs
    {
        /// <summary>
        /// 客户上下文
        /// </summary>
        public CustomerContext CustomerContext { get; private set; }

        /// <summary>
        /// 客户失效事件参数
        /// </summary>
        public CustomerInvalidEventArgs(CustomerContext customerContext)
        {
            // The context is handed on even though the customer is now invalid, so handlers can
            // still read its last state.
            CustomerContext = customerContext;
        }
    }
}
