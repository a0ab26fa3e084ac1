using Prism.Events;


namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户会话被移除事件，该事件会在客户端移除会话时触发
    /// </summary>
    public class CustomerRemovedEvent : PubSubEvent<CustomerRemovedEventArgs>
    {
    }

    /// <summary>
    /// 客户会话被移除事件参数
    /// </summary>
    public class CustomerRemovedEventArgs
    {
        /// <summary>
        /// 客户上下文
        /// </summary>
        public CustomerContext CustomerContext { get; private set; }

        /// <summary>
        /// 客户会话被移除事件参数
        /// </summary>
        /// <param name="customerContext"></param>
        public CustomerRemovedEventArgs(CustomerContext customerContext)
        {
            // The removed context is still handed on, so handlers can clean up state that belongs
            // to it.
            CustomerContext = customerContext;
        }
    }
}
