/*
 * Pairs robot settings with external API settings in one response.
 */
namespace Melverix.Linkup.ApiContract
{
    using Melverix.Linkup.Server.Models.Dto;

    public class RobotSettingsMixtureOutDto
    {
        public RobotSettingsOutDto Settings { get; set; }
        public RobotExternalApiSettingsOutDto ExternalApiSettings { get; set; }
    }
}
