/*
 * Carries a single on/off switch for the skill group feature.
 */
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class SkillGroupSettingsInDto : BaseInModelDto
    {
        /// <summary>
        /// 此功能是否启用。
        /// </summary>
        public bool Enabled { get; set; }
    }
}
