/*
 * A contact record that a customer left on a site. It takes its key and DomainId from BaseModel
 * and points to one Site and one Customer, both by ID and through navigation properties. It also
 * keeps creation and last-update audit fields, a name, a gender, and optional location, phone,
 * email, company and address fields, each capped by MaxLength. Several of these records may exist
 * for one customer.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 联系人。如果客户浏览的站点启用了联系人收集，则记录客户明确留下的联系人信息。一个客户可能有多个联系人信息。
    /// </summary>
    public class Contact : BaseModel
    {
        /// <summary>
        /// 所在的站点
        /// </summary>
        [Required]
        public Guid SiteId { get; set; }

        /// <summary>
        /// 客户ID，与访客无关，同一个客户可能有多个联系人信息，当联系人信息与客户没有关联时，可能由访客自行编辑。
        /// </summary>
        [Required]
        public Guid CustomerId { get; set; }

        /// <summary>
        /// The constructor sets neither CreatedTime nor LatestUpdateTime, so both stay at the
        /// DateTime default until the caller fills them; Required cannot catch this because a
        /// DateTime is never null.
        /// </summary>
        [Required]
        public DateTime CreatedTime { get; set; }

        /// <summary>
        /// 最近更新联系人信息的坐席ID。坐席可能会通过服务端API进行自动更新，但肯定会包含具体的坐席ID。
        /// </summary>
        [Required]
        public Guid LatestUpdatedStaffId { get; set; }

        [Required]
        public DateTime LatestUpdateTime { get; set; }
        
        [MaxLength(100)]
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// 访客性别，枚举所有性别名称
        /// </summary>
        [Required]
        [DefaultValue(Infrastructure.EnumGender.Unknow)]
        public Infrastructure.EnumGender Gender { get; set; }

        [MaxLength(100)]
        public string Country { get; set; }

        [MaxLength(100)]
        public string Province { get; set; }

        [MaxLength(100)]
        public string City { get; set; }

        [MaxLength(100)]
        public string Email { get; set; }

        [MaxLength(100)]
        public string QQ { get; set; }

        [MaxLength(50)]
        public string Telphone { get; set; }

        [MaxLength(50)]
        public string Cellphone { get; set; }

        [MaxLength(100)]
        public string Company { get; set; }

        [MaxLength(200)]
        public string Address { get; set; }

        [MaxLength(500)]
        public string Remark { get; set; }

        /// <summary>
        /// 所在的站点。该属性可延迟加载或者通过调用DbContext的EnsureLoadRelatedEntities方法加载。
        /// </summary>
        public virtual Site Site { get; set; }

        /// <summary>
        /// 所属的客户。该属性可延迟加载或者通过调用DbContext的EnsureLoadRelatedEntities方法加载。
        /// </summary>
        public virtual Customer Customer { get; set; }

        /// <summary>
        /// Even with an empty body, this constructor runs the BaseModel constructor, so each new
        /// contact gets its own Guid.
        /// </summary>
        public Contact()
        {

        }
    }
}
