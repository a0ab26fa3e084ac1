/*
 * Adds no members, so it carries exactly the CustomerSimplifiedOutDto fields.
 */
using Melverix.Linkup.Infrastructure;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class CustomerOutDto : CustomerSimplifiedOutDto
    {
    }
}
