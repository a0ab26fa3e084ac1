using System;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 坐席的个人设置中的“我的预设语”（【WEB客户端】的聊天窗口）
    /// 每个站点下的坐席的配置
    /// </summary>
    public class StaffPersonalSettings_WebChatOpeningGreetings : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        public Guid SiteId { set; get; }
        /// <summary>
        /// 坐席ID
        /// </summary>
        public Guid StaffId { set; get; }


        /// <summary>
        /// 预设语文本
        /// </summary>
        public string Greetings { set; get; }


        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }
        /// <summary>
        /// 坐席
        /// </summary>
        public virtual Staff Staff { set; get; }
    }
}
