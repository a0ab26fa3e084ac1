/*
 * Carries only the PC web chat greeting text, with no site or staff identifier.
 */
using Melverix.Linkup.Server.Models;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models.Dto
{
    /// <summary>
    /// 客服个人设置PC网站聊天开场问候语输入Dto。
    /// </summary>
    public class StaffPersonalSettings_WebChatOpeningGreetingsInDto : BaseInModelDto
    {
        public string Greetings { get; set; }
    }
}
