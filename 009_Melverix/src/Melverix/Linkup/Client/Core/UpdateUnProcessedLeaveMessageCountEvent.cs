/*
 * Prism pub/sub event whose payload holds an integer count. Subscribers receive whatever count the
 * publisher passed to the constructor or set afterwards.
 */
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 更新未处理留言数量的事件
    /// </summary>
    public class UpdateUnProcessedLeaveMessageCountEvent : PubSubEvent<UpdateUnProcessedLeaveMessageCountEventArgs>
    {

    }

    /// <summary>
    /// 更新未处理留言数量的事件参数
    /// </summary>
    public class UpdateUnProcessedLeaveMessageCountEventArgs
    {
        /// <summary>
        /// 获取或设置 数量
        /// </summary>
        public int Count { get; set; }

        public UpdateUnProcessedLeaveMessageCountEventArgs(int count)
        {
            this.Count = count;
        }
    }
}
