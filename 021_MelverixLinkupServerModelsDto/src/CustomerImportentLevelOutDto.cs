/*
 * Outbound CustomerImportentLevel data: Name and Color, plus the inherited Id and DomainId.
 */
namespace Melverix.Linkup.Server.Models.Dto
{
    public class CustomerImportentLevelOutDto : BaseOutModelDto
    {
        public string Name { get; set; }

        public string Color { get; set; }
    }
}
