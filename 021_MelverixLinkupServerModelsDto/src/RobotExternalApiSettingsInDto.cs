/*
 * Inbound settings holding a single URL string on the input base.
 */
namespace Melverix.Linkup.Server.Models.Dto
{
    public class RobotExternalApiSettingsInDto : BaseInModelDto
    {
        public string Url { get; set; }
    }
}
