using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Melverix.Linkup.Infrastructure;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// WS服务器接收的客户端连接记录
    /// </summary>
    public class SocketClientConnectLog
    {
        /// <summary>
        /// Id
        /// </summary>
        [Key]
        public Guid Id { set; get; }

        /// <summary>
        /// 客户端连接的IP地址
        /// </summary>
        [MaxLength(15)]
        [Required]
        public string IP { set; get; }

        /// <summary>
        /// 建立WS连接的时间
        /// </summary>
        [Required]
        public DateTime ConnectedTime { set; get; }

        /// <summary>
        /// 断开WS连接的时间
        /// </summary>
        public DateTime? DisconnectedTime { set; get; }

        /// <summary>
        /// 本次WS连接期间，从浏览器收到的数据包数量
        /// </summary>
        [Required]
        public int ReceivedPackageCount { set; get; }

        /// <summary>
        /// 连接是否正常没有断开
        /// </summary>
        [Required]
        public bool Connected { set; get; }


        /// <summary>
        /// 本行记录是否是可疑记录
        /// </summary>
        [Required]
        public bool Questionable { set; get; }
        /// <summary>
        /// 本行记录标记为可疑的原因
        /// </summary>
        [MaxLength(500)]
        public string QuestionableDescription { set; get; }
    }
}
