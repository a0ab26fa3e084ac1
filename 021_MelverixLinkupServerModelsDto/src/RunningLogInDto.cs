using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    /// <summary>
    /// Runtime status report. Unlike the other input DTOs it does not derive from BaseInModelDto,
    /// so it carries no base fields. CustomerId is nullable, so a report may come without one.
    /// </summary>
    public class RunningLogInDto
    {
        /// <summary>
        /// 客户端通讯终端Id
        /// </summary>
        public Guid? CustomerId { get; set; }

        /// <summary>
        /// 主机 Tcp/Ip 地址.
        /// </summary>
        public string TcpIpAddress { get; set; }

        /// <summary>
        /// 主机 Tcp 端口.
        /// </summary>
        public int TcpPort { get; set; }

        /// <summary>
        /// 主机资源地址(用于IIS主机).
        /// </summary>
        public string ResourceAddress { get; set; }

        /// <summary>
        /// 主机地址(用于IIS主机,基于HTTP协议通讯)
        /// </summary>
        public string HostAddress { get; set; }

        /// <summary>
        /// 网站数量
        /// </summary>
        public int SiteCount { get; set; }

        /// <summary>
        /// 用户数量
        /// </summary>
        public int StaffCount { get; set; }

        /// <summary>
        /// 当前对话消息数.
        /// </summary>
        public int DialogMessageCount { get; set; }

        /// <summary>
        /// 当前留言数.
        /// </summary>
        public int LeaveMessageCount { get; set; }
    }
}
