using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using System;

namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 访客当前Context
    /// </summary>
    public class CustomerContextDto
    {
        /// <summary>
        /// 访客Id
        /// </summary>
        public Guid CustomerId => this.Customer.Id;

        /// <summary>
        /// 访客
        /// </summary>
        public CustomerSimplifiedOutDto Customer { set; get; }

        /// <summary>
        /// 会话信息
        /// </summary>
        public SessionContextDto SessionContext { get; set; }

        /// <summary>
        /// 是否在线
        /// </summary>
        public bool Online { get; set; }

        /// <summary>
        /// 是否是新连接的访客实例
        /// true：将在上线Hook中触发访客上线事件
        /// false：将不会在上线Hook中触发访客上线事件
        /// </summary>
        public bool NewCustomer { get; set; }

        /// <summary>
        /// 在线状态
        /// </summary>
        public EnumCustomerOnlineStatus Status { get; set; }

        /// <summary>
        /// 访客状态切换时间（离线前的最后活动时间）
        /// </summary>
        public DateTime? StatusChangedTime { get; set; }

        /// <summary>
        /// 最后心跳连接的时间
        /// </summary>
        public DateTime? LastHeartbeatTime { get; set; }

        /// <summary>
        /// 访客首次访问时间
        /// </summary>
        public DateTime LoginTime { get; set; }

        /// <summary>
        /// 访问设备类型
        /// </summary>
        public EnumCustomerDeviceType Device { get; set; }

        /// <summary>
        /// 操作系统类型
        /// </summary>
        public EnumOSType OS { get; set; }


        /// <summary>
        /// 来源页面地址
        /// </summary>
        public string UrlReferrer { set; get; }


        /// <summary>
        /// 当前页面地址
        /// </summary>
        public string CurrentPageUrl { set; get; }


        /// <summary>
        /// 当前页面标题
        /// </summary>
        public string CurrentPageTitle { set; get; }


        /// <summary>
        /// IP
        /// </summary>
        public string IP { get; set; }


        /// <summary>
        /// IP所属区域
        /// </summary>
        public string IPDistrict { get; set; }


        /// <summary>
        /// Customer Web页面用的 UI 语言
        /// </summary>
        public string CustomerUILanguage { get; set; }


        /// <summary>
        /// CustomerId 发出消息内容使用的 语言
        /// </summary>
        public string ContentLanguage { get; set; }


        /// <summary>
        /// CustomerId 接收消息翻译成的语言
        /// </summary>
        public string TranslateContentToLanguage { get; set; }


        /// <summary>
        /// 最后更新时间戳
        /// </summary>
        public long LastUpdatedTime { get; set; }
    }
}
