/*
 * Input for a site's greeting settings: the chat auto-expand mode, when greetings show and the
 * greeting text.
 */
namespace Melverix.Linkup.Server.Models.Dto
{
    public class SiteSettings_AutoGreetingsInDto : BaseInModelDto
    {
        public Infrastructure.EnumWebChatAutoExpand WebChatAutoExpand { get; set; }

        public Infrastructure.EnumShowAutoGreetings ShowGreetings { get; set; }

        public string Greetings { get; set; }
    }
}
