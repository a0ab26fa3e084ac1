using Melverix.Linkup.Infrastructure;
using Prism.Events;


namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户退出会话事件
    /// </summary>
    public class CustomerExitSessionEvent : PubSubEvent<CustomerExitSessionEventArgs>
    {
    }

    /// <summary>
    /// 客户退出会话事件参数
    /// </summary>
    public class CustomerExitSessionEventArgs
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
        /// 客户退出会话事件参数
        /// </summary>
        /// <param name="customer"></param>
        /// <param name="session"></param>
        public CustomerExitSessionEventArgs(Customer customer, SessionContext session)
        {
            // Both values are stored without checks, and either may be null if the publisher
            // passes null.
            Customer = customer;
            // The session is kept alongside the customer so handlers know which session was left.
            SessionContext = session;
        }
    }
}
