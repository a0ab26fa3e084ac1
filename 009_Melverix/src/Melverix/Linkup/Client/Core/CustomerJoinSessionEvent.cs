/*
 * A Prism pub/sub event raised when a customer joins a session. Its argument pairs the Customer
 * with the SessionContext that was joined, and both are set once in the constructor.
 */
using Melverix.Linkup.Infrastructure;
using Prism.Events;


namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户加入会话事件
    /// </summary>
    public class CustomerJoinSessionEvent : PubSubEvent<CustomerJoinSessionEventArgs>
    {
    }

    /// <summary>
    /// 客户加入会话事件参数
    /// </summary>
    public class CustomerJoinSessionEventArgs
    {
        /// <summary>
        /// 客户
        /// </summary>
        public Customer Customer { get; private set; }

        /// <summary>
        /// 会话
        /// </summary>
        public SessionContext SessionContext { get; private set; }

        /// <summary>
        /// 客户加入会话事件参数
        /// </summary>
        public CustomerJoinSessionEventArgs(Customer customer, SessionContext session)
        {
            // Neither value is checked, so a null customer or session reaches subscribers as it
            // was passed.
            Customer = customer;
            SessionContext = session;
        }
    }
}
