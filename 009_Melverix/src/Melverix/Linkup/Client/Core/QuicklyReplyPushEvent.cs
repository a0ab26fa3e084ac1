/*
 * Defines a Prism pub-sub event that carries one newly pushed quick reply from the publisher to
 * its subscribers.
 */
using Melverix.Linkup.Server.Models;
using Melverix.Linkup.Server.Models.Dto;
using Prism.Events;
using Melverix.Linkup.Common;
using Melverix.Linkup.SocketContract.Messages;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 有新的快捷回复下发的事件
    /// </summary>
    public class QuicklyReplyPushEvent : PubSubEvent<QuicklyReplyPushEventArgs>
    {
        public QuicklyReplyPushEvent()
        {
        }
    }

    /// <summary>
    /// 快捷回复下发事件的数据结构
    /// </summary>
    public class QuicklyReplyPushEventArgs 
    {
        /// <summary>
        /// Set only by the constructor and exposed read-only, so subscribers to one publish all
        /// receive the same QuicklyReplyItem reference.
        /// </summary>
        private QuicklyReplyItem _QuicklyReply;
        /// <summary>
        /// 快捷回复对象
        /// </summary>
        public QuicklyReplyItem QuicklyReply
        {
            get { return _QuicklyReply; }
        }

        public QuicklyReplyPushEventArgs(QuicklyReplyItem quicklyReply)
        {
            _QuicklyReply = quicklyReply;
        }
    }
}
