/*
 * Defines two entities with the same members: a customer category and a customer importance level.
 * Each belongs to one Site through SiteId and has a required name of at most 100 characters and an
 * optional color of at most 10.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 客户分类，由管理员按站点维护
    /// </summary>
    public class CustomerCategory : BaseModel
    {
        [Required]
        public Guid SiteId { get; set; }

        [Required]
        [MaxLength(100)]
        public string Name { get; set; }

        [MaxLength(10)]
        public string Color { get; set; }

        public virtual Site Site { get; set; }
    }

    /// <summary>
    /// 客户重要程度，由管理员按站点维护
    /// </summary>
    public class CustomerImportentLevel : BaseModel
    {
        [Required]
        public Guid SiteId { get; set; }

        [Required]
        [MaxLength(100)]
        public string Name { get; set; }

        [MaxLength(10)]
        public string Color { get; set; }

        public virtual Site Site { get; set; }
    }
}
