/*
 * Exposes the same single Enabled flag as SkillGroupSettingsInDto, derived from BaseOutModelDto.
 */
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class SkillGroupSettingsOutDto : BaseOutModelDto
    {
        /// <summary>
        /// 此功能是否启用。
        /// </summary>
        public bool Enabled { get; set; }
    }
}
