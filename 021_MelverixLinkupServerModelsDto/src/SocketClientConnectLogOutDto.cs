using Melverix.Linkup.Server.Models;
using System;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models.Dto
{
    /// <summary>
    /// One socket connection record, not derived from BaseOutModelDto, so it carries only its own
    /// Id.
    /// </summary>
    public class SocketClientConnectLogOutDto
    {
        /// <summary>
        /// Identifies this connection log entry.
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// IP，可能是IPv4或IPv6。
        /// </summary>
        public string IP { get; set; }
        /// <summary>
        /// 连接时间。
        /// </summary>
        public DateTime ConnectedTime { get; set; }
        /// <summary>
        /// 断开时间。
        /// </summary>
        public DateTime? DisconnectedTime { get; set; }
        /// <summary>
        /// Packages received during this connection; an int, so it cannot exceed Int32.MaxValue.
        /// </summary>
        public int ReceivedPackageCount { get; set; }
        /// <summary>
        /// 是否已连接。
        /// </summary>
        public bool Connected { get; set; }
        /// <summary>
        /// 可疑的。
        /// </summary>
        public bool Questionable { get; set; }
        /// <summary>
        /// 判断为可疑的原因。
        /// </summary>
        public string QuestionableDescription { get; set; }
    }
}
