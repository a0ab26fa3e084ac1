/*
 * One selectable entry in an attribute dictionary: display text of up to 100 characters, an
 * integer value, and a sort number where smaller numbers come first. It is tied to its Dictionary
 * through DictionaryId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 属性字典项
    /// </summary>
    public class DictionaryItem : BaseModel
    {
        [Required]
        public Guid DictionaryId { get; set; }

        /// <summary>
        /// 显示文本
        /// </summary>
        [Required]
        [MaxLength(100)]
        public string Text { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        [Required]
        public int Value { get; set; }

        /// <summary>
        /// 排序号，数值越小排位越前面
        /// </summary>
        [Required]
        public int NumericalOrder { get; set; }

        /// <summary>
        /// 所属的属性字典。该属性可延迟加载或者通过调用DbContext的EnsureLoadRelatedEntities方法加载。
        /// </summary>
        public virtual Dictionary Dictionary { get; set; }

        /// <summary>
        /// Relies on the BaseModel constructor for its Guid; DictionaryId and DomainId stay
        /// Guid.Empty until the caller sets them.
        /// </summary>
        public DictionaryItem()
        {

        }
    }
}
