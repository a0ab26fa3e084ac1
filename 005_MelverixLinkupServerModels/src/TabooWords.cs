/*
 * Stores one word entry of at most 50 characters, keyed by a Guid that each new instance gets in
 * its constructor.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 敏感词
    /// </summary>
    public class TabooWords
    {
        public TabooWords()
        {
            // A new object has a unique key before it is saved, so callers need not assign Id.
            this.Id = Guid.NewGuid();
        }

        /// <summary>
        /// 主键
        /// </summary>
        [Key]
        public System.Guid Id { get; set; }

        /// <summary>
        /// 敏感词汇
        /// </summary>
        [MaxLength(50)]
        public string Words { get; set; }
    }
}
