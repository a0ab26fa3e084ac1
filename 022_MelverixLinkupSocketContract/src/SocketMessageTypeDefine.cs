namespace Melverix.Linkup.SocketContract
{
    /// <summary>
    /// Message type names as the console shows them (MessageType.ToString()).
    /// </summary>
    public static class SocketMessageTypeDefine
    {
        /// <summary>
        /// 客户端心跳
        /// </summary>
        public const string HEART_BEAT_REQ = nameof(MessageType.Heartbeat);

        /// <summary>
        /// 服务端的空消息（服务端心跳）
        /// </summary>
        public const string STOCK_REQ = nameof(MessageType.EmptyMessage);
    }
}
