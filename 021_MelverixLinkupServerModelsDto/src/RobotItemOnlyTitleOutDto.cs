/*
 * Minimal outbound item holding just a title, used for child entries in the simplified item.
 */
namespace Melverix.Linkup.Server.Models.Dto
{
    public class RobotItemOnlyTitleOutDto : BaseOutModelDto
    {
        public string Title { get; set; }
    }
}
