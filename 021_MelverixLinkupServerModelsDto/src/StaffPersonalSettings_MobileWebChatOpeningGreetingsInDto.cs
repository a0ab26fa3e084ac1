/*
 * Carries only the mobile web chat greeting text; it holds no site or staff identifier.
 */
using Melverix.Linkup.Server.Models;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models.Dto
{
    /// <summary>
    /// 客服个人设置移动网站聊天开场问候语输入Dto。
    /// </summary>
    public class StaffPersonalSettings_MobileWebChatOpeningGreetingsInDto : BaseInModelDto
    {
        public string Greetings { get; set; }
    }
}
