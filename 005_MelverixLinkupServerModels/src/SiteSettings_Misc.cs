using System;
using Melverix.Linkup.Infrastructure;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 【其他】的配置
    /// 站点配置信息之中，其他方面的内容。
    /// 每个站点一行记录
    /// </summary>
    public class SiteSettings_Misc : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        public Guid SiteId { set; get; }

        /// <summary>
        /// 部署服务端网站的域名地址
        /// </summary>
        [MaxLength(500)]
        public string DomainAddress { set; get; }

        /// <summary>
        /// WEB聊天窗口地址
        /// </summary>
        [MaxLength(500)]
        public string WebChatAddress { set; get; }

        /// <summary>
        /// 客户端WebChat.html的加载方式
        /// </summary>
        public EnumLoadingMode LoadingMode { set; get; }

        /// <summary>
        /// 根据客户IP地址获得国家地区的语言
        /// </summary>
        [MaxLength(10)]
        public string IPLocationLanguage { set; get; }


        /// <summary>
        /// 是否保存访问记录
        /// </summary>
        [DefaultValue(false)]
        public bool StoreVisitSession { get; set; }


        /// <summary>
        /// 构造函数
        /// </summary>
        public SiteSettings_Misc()
        {

        }

        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }
    }
}
