/*
 * Holds one precomputed customer tally for a site and a location string of up to 100 characters,
 * so the number can be read directly instead of being counted; the key and DomainId come from
 * BaseModel.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 客户数据统计。服务端使用Timer定时任务计算最新客户数量存储到数据库，该方式可以简化站点客户数量计算逻辑，减轻站点的性能压力。
    /// </summary>
    public class CustomerCount : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        [Required]
        public Guid SiteId { get; set; }

        /// <summary>
        /// 客户所在地区字符串。通常为：国家-省份，地区代码暂用字符串，使用9位编码。
        /// </summary>
        [Required]
        [MaxLength(100)]
        public string Location { get; set; }

        /// <summary>
        /// 客户数量
        /// </summary>
        [Required]
        [DefaultValue(0)]
        public Int32 Count { get; set; }

        /// <summary>
        /// 该站点。该属性可延迟加载或者通过调用DbContext的EnsureLoadRelatedEntities方法加载。
        /// </summary>
        public virtual Site Site { get; set; }

        /// <summary>
        /// Count starts at 0 only because an int defaults to zero; the DefaultValue(0) attribute
        /// does not assign it.
        /// </summary>
        public CustomerCount()
        {

        }
    }
}
