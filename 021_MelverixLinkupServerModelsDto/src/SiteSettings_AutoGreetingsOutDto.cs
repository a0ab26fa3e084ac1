/*
 * Output form of SiteSettings_AutoGreetingsInDto, with SiteId added to name the site that owns the
 * three settings.
 */
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class SiteSettings_AutoGreetingsOutDto : BaseOutModelDto
    {
        public Guid SiteId { get; set; }
        public Infrastructure.EnumWebChatAutoExpand WebChatAutoExpand { get; set; }

        public Infrastructure.EnumShowAutoGreetings ShowGreetings { get; set; }

        public string Greetings { get; set; }
    }
}
