/*
 * Inbound CustomerImportentLevel data: Name and Color, plus the inherited Id.
 */
namespace Melverix.Linkup.Server.Models.Dto
{
    public class CustomerImportentLevelInDto : BaseInModelDto
    {
        public string Name { get; set; }

        public string Color { get; set; }
    }
}
