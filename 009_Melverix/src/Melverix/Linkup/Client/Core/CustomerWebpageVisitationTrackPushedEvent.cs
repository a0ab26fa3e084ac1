/*
 * A Prism pub/sub event for a single webpage visitation track pushed to the client in real time.
 * The argument pairs the CustomerContext the track belongs to with that one
 * CustomerWebpageVisitationTrack. Both values are assigned in the constructor and are read-only
 * afterwards.
 */
using Melverix.Linkup.Infrastructure;
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户网页访问记录被实时推送到客户端事件
    /// </summary>
    public class CustomerWebpageVisitationTrackPushedEvent : PubSubEvent<CustomerWebpageVisitationTrackPushedEventArgs>
    {
    }

    /// <summary>
    /// 客户网页访问记录被实时推送到客户端事件参数
    /// </summary>
    public class CustomerWebpageVisitationTrackPushedEventArgs
    {
        /// <summary>
        /// 客户上下文
        /// </summary>
        public CustomerContext CustomerContext { get; private set; }

        /// <summary>
        /// 网页访问记录
        /// </summary>
        public CustomerWebpageVisitationTrack Track { get; private set; }

        /// <summary>
        /// 客户网页访问记录被实时推送到客户端事件参数
        /// </summary>
        /// <param name="customerContext">客户上下文</param>
        /// <param name="track">网页访问记录</param>
        public CustomerWebpageVisitationTrackPushedEventArgs(CustomerContext customerContext, CustomerWebpageVisitationTrack track)
        {
            // Neither value is checked here, so subscribers receive exactly what the publisher
            // passed, including null.
            CustomerContext = customerContext;
            Track = track;
        }
    }
}
