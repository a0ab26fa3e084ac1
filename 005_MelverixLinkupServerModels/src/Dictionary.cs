/*
 * A named dictionary entity whose name is required and at most 100 characters, with its entries
 * held in Items.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 属性字典，其字典项见 DictionaryItem
    /// </summary>
    public class Dictionary : BaseModel
    {
        [Required]
        [MaxLength(100)]
        public string Name { get; set; }

        public virtual ICollection<DictionaryItem> Items { get; set; }
    }
}
