using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    /// <summary>
    /// 员工登录历史输出的模型
    /// </summary>
    public class StaffLoginHistoryOutDto : BaseOutModelDto
    {
        /// <summary>
        /// 获取或设置员工编号
        /// </summary>
        public Guid StaffId { get; set; }

        /// <summary>
        /// 获取或设置站点编号
        /// </summary>
        public Guid SiteId { get; set; }

        /// <summary>
        /// 获取或设置登录时间
        /// </summary>
        public DateTime LoginTime { get; set; }

        /// <summary>
        /// 获取或设置退出时间
        /// </summary>
        public DateTime? LogoutTime { get; set; }

        /// <summary>
        /// 获取或设置持续分钟数
        /// </summary>
        public Int32? DurationMinutes { get; set; }

        /// <summary>
        /// 获取或设置IP地址
        /// </summary>
        public String IPAddress { get; set; }

        /// <summary>
        /// 获取或设置访问地址
        /// </summary>
        public String Location { get; set; }

        /// <summary>
        /// 获取或设置会话数
        /// </summary>
        public Int32? SessionCount { get; set; }

        /// <summary>
        /// 获取或设置已发送的消息数
        /// </summary>
        public Int32? SentMessageCount { get; set; }

        /// <summary>
        /// 获取或设置已接收的消息数
        /// </summary>
        public Int32? ReceivedMessageCount { get; set; }

        /// <summary>
        /// 获取或设置员工姓名
        /// </summary>
        public String StaffName { get; set; }

        /// <summary>
        /// 获取或设置登录账号
        /// </summary>
        public String StaffAccount { get; set; }

        /// <summary>
        /// 获取或设置服务方域名
        /// </summary>
        public String DomainName { get; set; }

        /// <summary>
        /// 获取或设置站点名称
        /// </summary>
        public String SiteName { get; set; }

        /// <summary>
        /// 获取或设置站点代码
        /// </summary>
        public String SiteCode { get; set; }
    }
}
