/*
 * Input and output shapes for the notice shown when a mobile leave-message form is submitted. The
 * outgoing type also returns the site identifier.
 */
namespace Melverix.Linkup.Server.Models.Dto
{
    using System;

    public class SiteSettings_MobileWebLeaveMessageInDto : BaseInModelDto
    {
        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》移动端留言提交时内容
        /// </summary>
        public string Notice { get; set; }
    }

    public class SiteSettings_MobileWebLeaveMessageOutDto : BaseOutModelDto
    {
        public Guid SiteId {get;set;}//id

        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》移动端留言提交时内容
        /// </summary>
        public string Notice { get; set; }
    }
}
