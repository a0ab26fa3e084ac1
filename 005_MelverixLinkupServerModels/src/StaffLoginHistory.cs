using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 工单员登陆历史记录
    /// </summary>
    public class StaffLoginHistory : BaseModel
    {
        /// <summary>
        /// 工单员 Id
        /// </summary>
        public System.Guid StaffId { get; set; }

        /// <summary>
        /// 站点 Id
        /// </summary>
        public System.Guid SiteId { get; set; }

        /// <summary>
        /// 登录时间
        /// </summary>
        public System.DateTime LoginTime { get; set; }

        /// <summary>
        /// 注销时间
        /// </summary>
        public System.DateTime? LogoutTime { get; set; }

        /// <summary>
        /// 在线时长（微信小程序直接登陆时，或无法获取注销时间时，计算出的普通小程序登陆在线时长）
        /// </summary>
        public int? DurationMinutes { get; set; }

        /// <summary>
        /// IP 地址
        /// </summary>
        public string IPAddress { get; set; }

        /// <summary>
        /// 登陆物理位置（国家、省份、城市、县区）
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// 会话数量
        /// </summary>
        public int? SessionCount { get; set; }

        /// <summary>
        /// 发送消息数量
        /// </summary>
        public int? SentMessageCount { get; set; }

        /// <summary>
        /// 接收消息数量
        /// </summary>
        public int? ReceivedMessageCount { get; set; }



        /// <summary>
        /// Navigation to the staff member who logged in; StaffId is a non-nullable Guid, so the
        /// link is always required.
        /// </summary>
        public virtual Staff Staff { get; set; }

        /// <summary>
        /// Navigation to the site of this login. LogoutTime stays null while the session is open,
        /// and the nullable counts mean no figure was recorded, which differs from zero.
        /// </summary>
        public virtual Site Site { get; set; }
    }
}
