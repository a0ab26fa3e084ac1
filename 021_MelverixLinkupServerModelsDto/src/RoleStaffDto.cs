/*
 * Links one role to one staff member through their Guid identifiers, deriving from
 * BaseOutModelDto.
 */
using Melverix.Linkup.Server.Models;
using System;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class RoleStaffDto : BaseOutModelDto
    {
        public Guid RoleId { get; set; }
        public Guid StaffId { get; set; }
    }
}
