/*
 * Defines the connection-level messages and their content types across three namespaces. Each
 * message class passes its own MessageType to MessageBase and starts with a new empty content
 * object, so Content is not null on a new instance. None of them passes needAck, so each is built
 * with NeedAck false. Connect and RecoverConnection share ConnectContent (a staff id and a token).
 * Both refusals share RefusedContent, the two ack messages share AckContent, and Heartbeat carries
 * no content of its own.
 */
using Melverix.Linkup.SocketContract.Messages;
using Melverix.Linkup.SocketContract.Mini;
using System;

namespace Melverix.Linkup.SocketContract
{
    /// <summary>
    /// 连接：登录后发送，服务端回复 Connected 或 ConnectRefused
    /// </summary>
    public class ConnectMessage : MessageBase
    {
        public ConnectMessage() : base(MessageType.Connect) { }

        public ConnectContent Content { get; set; } = new ConnectContent();
    }

    /// <summary>
    /// 恢复连接：服务端回复 RecoveredConnection 或 RecoverConnectionRefused
    /// </summary>
    public class RecoverConnectionMessage : MessageBase
    {
        public RecoverConnectionMessage() : base(MessageType.RecoverConnection) { }

        /// <summary>
        /// Same content shape as Connect, so a recovery sends the same staff id and token.
        /// </summary>
        public ConnectContent Content { get; set; } = new ConnectContent();
    }

    public class ConnectRefusedMessage : MessageBase
    {
        public ConnectRefusedMessage() : base(MessageType.ConnectRefused) { }

        public RefusedContent Content { get; set; } = new RefusedContent();
    }

    public class RecoverConnectionRefusedMessage : MessageBase
    {
        public RecoverConnectionRefusedMessage() : base(MessageType.RecoverConnectionRefused) { }

        public RefusedContent Content { get; set; } = new RefusedContent();
    }

    public class HeartbeatMessage : MessageBase
    {
        public HeartbeatMessage() : base(MessageType.Heartbeat) { }
    }

    /// <summary>
    /// 客户端应答服务端需要应答的包
    /// </summary>
    public class AckToServerMessage : MessageBase
    {
        public AckToServerMessage() : base(MessageType.AckToServer) { }

        public AckContent Content { get; set; } = new AckContent();
    }

    /// <summary>
    /// 服务端应答：序列号不大于 SerialNumber 的包都已收到
    /// </summary>
    public class AckToStaffMessage : MessageBase
    {
        public AckToStaffMessage() : base(MessageType.AckToStaff) { }

        public AckContent Content { get; set; } = new AckContent();
    }

    /// <summary>
    /// 服务端的随机数校验
    /// </summary>
    public class RandomNumberMessage : MessageBase
    {
        public RandomNumberMessage() : base(MessageType.RandomNumber) { }

        public RandomNumberContent Content { get; set; } = new RandomNumberContent();
    }

    public class RandomNumberResultMessage : MessageBase
    {
        public RandomNumberResultMessage() : base(MessageType.RandomNumberResult) { }

        /// <summary>
        /// Holds the same RandomNumberSentTime field as RandomNumberContent, plus a result and a
        /// token.
        /// </summary>
        public RandomNumberResultContent Content { get; set; } = new RandomNumberResultContent();
    }

    public class TabooWordsMessage : MessageBase
    {
        public TabooWordsMessage() : base(MessageType.TabooWords) { }

        public TabooWordsContent Content { get; set; } = new TabooWordsContent();
    }
}

namespace Melverix.Linkup.SocketContract.Mini
{
    public class ConnectContent
    {
        public Guid StaffId { get; set; }

        public string Token { get; set; }
    }

    public class AckContent
    {
        /// <summary>
        /// Used by both AckToServer and AckToStaff, so its meaning depends on which message carries
        /// it.
        /// </summary>
        public int SerialNumber { get; set; }
    }

    public class RandomNumberResultContent
    {
        public int RandomNumberResult { get; set; }

        public long RandomNumberSentTime { get; set; }

        public string Token { get; set; }
    }
}

namespace Melverix.Linkup.SocketContract.Messages
{
    public class RefusedContent
    {
        public string Message { get; set; }
    }

    public class RandomNumberContent
    {
        public int RandomNumber { get; set; }

        public long RandomNumberSentTime { get; set; }
    }

    public class TabooWordsContent
    {
        /// <summary>
        /// A single string, not a list; the code that reads it decides how the words are split.
        /// </summary>
        public string TabooWords { get; set; }
    }
}
