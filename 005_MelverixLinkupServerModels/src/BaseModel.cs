/*
 * Shared base for records that belong to a domain. Each derived entity gets a fresh Guid key when
 * constructed, plus a required DomainId that ties it to its owning Domain.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    public class BaseModel
    {
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// A Guid is a value type and is never null, so Required does not reject Guid.Empty; an
        /// unset DomainId just stays empty.
        /// </summary>
        [Required]
        public Guid DomainId { get; set; }

        public BaseModel()
        {
            Id = Guid.NewGuid();
        }

        /// <summary>
        /// 所属的Domain。该属性可延迟加载或者通过调用DbContext的EnsureLoadRelatedEntities方法加载。
        /// </summary>
        public virtual Domain Domain { get; set; }
    }
}
