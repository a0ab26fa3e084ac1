/*
 * Input and output shapes for the notice shown when a desktop leave-message form is submitted.
 * Only the outgoing type adds the site identifier.
 */
namespace Melverix.Linkup.Server.Models.Dto
{
    using System;

    public class SiteSettings_WebLeaveMessageInDto : BaseInModelDto
    {
        /// <summary>
        /// 网站=》设置=》频道设置（聊天窗口设置）=》留言设置（留言提交时的提示信息）
        /// </summary>
        public string Notice { get; set; }
    }

    public class SiteSettings_WebLeaveMessageOutDto : BaseOutModelDto
    {
        public Guid SiteId {get;set;}//id

        /// <summary>
        /// 网站=》设置=》频道设置（聊天窗口设置）=》留言设置（留言提交时的提示信息）
        /// </summary>
        public string Notice { get; set; }
    }
}
