/*
 * Inbound category data: Name and Color, plus the Id inherited from BaseInModelDto.
 */
namespace Melverix.Linkup.Server.Models.Dto
{
    public class CustomerCategoryInDto : BaseInModelDto
    {
        public string Name { get; set; }

        public string Color { get; set; }
    }
}
