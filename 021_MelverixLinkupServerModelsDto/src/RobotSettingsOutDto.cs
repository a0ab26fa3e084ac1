/*
 * Outbound robot settings, holding the same single mode enum value.
 */
using Melverix.Linkup.Infrastructure;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class RobotSettingsOutDto : BaseOutModelDto
    {
        public EnumRobotMode Mode { get; set; }
    }
}
