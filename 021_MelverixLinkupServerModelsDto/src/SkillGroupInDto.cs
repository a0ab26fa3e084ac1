/*
 * Carries a skill group's name, customer-facing display name, a remark and a NumericalOrder value
 * held as a long.
 */
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class SkillGroupInDto : BaseInModelDto
    {
        public string Name { get; set; }
        /// <summary>
        /// 在客户端显示的名称。
        /// </summary>
        public string DisplayNameForCustomer { get; set; }
        public string Remark { get; set; }
        public long NumericalOrder { get; set; }
    }
}
