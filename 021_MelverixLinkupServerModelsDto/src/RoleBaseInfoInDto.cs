/*
 * Holds only a role name, added to whatever BaseInModelDto supplies.
 */
using Melverix.Linkup.Server.Models;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class RoleBaseInfoInDto : BaseInModelDto
    {
        public string Name { get; set; }
    }
}
