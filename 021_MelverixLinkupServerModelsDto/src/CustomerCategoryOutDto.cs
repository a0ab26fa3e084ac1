/*
 * Outbound category data: Name and Color, plus the inherited Id and DomainId.
 */
namespace Melverix.Linkup.Server.Models.Dto
{
    public class CustomerCategoryOutDto : BaseOutModelDto
    {
        public string Name { get; set; }

        public string Color { get; set; }
    }
}
