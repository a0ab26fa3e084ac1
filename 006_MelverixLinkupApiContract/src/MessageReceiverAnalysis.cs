using System.ComponentModel;

namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 消息接收处理 统计
    /// </summary>
    public class MessageReceiverAnalysis
    {
        /// <summary>
        /// 消息类型
        /// </summary>
        [Description("消息类型")]
        public string MessageType { get; set; }


        /// <summary>
        /// 处理数量
        /// </summary>
        [Description("处理数量")]
        public long HandleMessageCount { get; set; }
    }
}
