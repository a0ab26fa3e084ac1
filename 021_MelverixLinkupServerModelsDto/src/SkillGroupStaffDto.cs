/*
 * Joins one skill group to one staff member through their Guid identifiers.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class SkillGroupStaffDto : BaseOutModelDto
    {
        public Guid SkillGroupId { get; set; }
        public Guid StaffId { get; set; }
    }
}
