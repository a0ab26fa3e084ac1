/*
 * Outbound form of the same settings, holding only a URL string.
 */
namespace Melverix.Linkup.Server.Models.Dto
{
    public class RobotExternalApiSettingsOutDto : BaseOutModelDto
    {
        public string Url { get; set; }
    }
}
