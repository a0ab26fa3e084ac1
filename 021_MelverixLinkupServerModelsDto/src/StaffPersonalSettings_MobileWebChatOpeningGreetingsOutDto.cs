/*
 * Pairs the mobile web chat greeting text with a site Guid, which the matching input DTO lacks.
 */
using Melverix.Linkup.Server.Models;
using System;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models.Dto
{
    /// <summary>
    /// 客服个人设置移动网站聊天开场问候语输出Dto。
    /// </summary>
    public class StaffPersonalSettings_MobileWebChatOpeningGreetingsOutDto : BaseOutModelDto
    {
        public Guid SiteId { get; set; }
        public string Greetings { get; set; }
    }
}
