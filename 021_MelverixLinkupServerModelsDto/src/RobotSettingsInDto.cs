/*
 * Inbound robot settings holding only the mode enum from the shared infrastructure.
 */
using Melverix.Linkup.Infrastructure;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class RobotSettingsInDto : BaseInModelDto
    {
        public EnumRobotMode Mode { get; set; }
    }
}
