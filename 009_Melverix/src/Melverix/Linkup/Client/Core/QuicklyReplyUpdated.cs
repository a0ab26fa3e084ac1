/*
 * Defines a Prism pub-sub event with no payload. It signals only that the quick reply list
 * changed, so subscribers must fetch any details themselves.
 */
using Melverix.Linkup.Server.Models;
using Melverix.Linkup.Server.Models.Dto;
using Prism.Events;
using Melverix.Linkup.Common;
using Melverix.Linkup.SocketContract.Messages;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 快捷回复列表数据发生修改的事件
    /// </summary>
    public class QuicklyReplyUpdated : PubSubEvent
    {
        public QuicklyReplyUpdated()
        {
        }
    }
}
