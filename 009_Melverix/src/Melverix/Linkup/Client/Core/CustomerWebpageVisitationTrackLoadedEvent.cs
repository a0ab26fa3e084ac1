/*
 * A Prism pub/sub event published once a customer's webpage visitation track has finished loading.
 * The argument carries only the CustomerContext and no track records of its own, unlike the
 * pushed-track event, which also carries a single CustomerWebpageVisitationTrack.
 */
using Prism.Events;


namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户网页访问记录加载完成事件
    /// </summary>
    public class CustomerWebpageVisitationTrackLoadedEvent : PubSubEvent<CustomerWebpageVisitationTrackLoadedEventArgs>
    {
    }

    /// <summary>
    /// 客户网页访问记录加载完成事件参数
    /// </summary>
    public class CustomerWebpageVisitationTrackLoadedEventArgs
    {
        /// <summary>
        /// 客户上下文
        /// </summary>
        public CustomerContext CustomerContext { get; private set; }

        /// <summary>
        /// 客户网页访问记录加载完成事件参数
        /// </summary>
        /// <param name="customerContext">客户上下文</param>
        public CustomerWebpageVisitationTrackLoadedEventArgs(CustomerContext customerContext)
        {
            CustomerContext = customerContext;
        }
    }
}
