/*
 * Adds just a Name string to BaseOutModelDto; no validation attributes are applied.
 */
using Melverix.Linkup.Server.Models;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class RoleBaseInfoOutDto : BaseOutModelDto
    {
        public string Name { get; set; }
    }
}
