namespace Melverix.Linkup.Client.Console
{
    /// <summary>
    /// 消息方向
    /// </summary>
    public enum MessageDirection
    {
        /// <summary>发送</summary>
        Sent,

        /// <summary>接收</summary>
        Received
    }
}
