/*
 * Logs one page visit by a customer on a site: the time, the URL and the title. The Url and Title
 * setters cut over-long input down to the lengths their MaxLength attributes declare, so oversize
 * values are shortened rather than failing validation.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 客户网页访问记录。客户浏览过的网页链接，一个客户可能有多个
    /// </summary>
    public class CustomerWebpageVisitationTrack : BaseModel
    {
        /// <summary>
        /// Backing fields for the truncating setters; each stays null until its property is first
        /// assigned.
        /// </summary>
        private string _url;
        private string _title;

        /// <summary>
        /// 所在的站点
        /// </summary>
        [Required]
        public Guid SiteId { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>
        [Required]
        public Guid CustomerId { get; set; }

        /// <summary>
        /// 客户访问的网页链接。限制最大长度1000
        /// </summary>
        [MaxLength(1000)]
        [Required]
        public string Url
        {
            get { return _url; }
            set
            {
                // A 1,200-character URL is stored as its first 1,000 characters; a null value
                // throws NullReferenceException, because Length is read before any other check.
                if (value.Length > 1000)
                    _url = value.Substring(0, 1000);
                else
                    _url = value;
            }
        }

        /// <summary>
        /// 网页标题。限制最大长度100
        /// </summary>
        [MaxLength(100)]
        [Required]
        public string Title
        {
            get { return _title; }
            set
            {
                // Same rule as Url with a cap of 100, so a 130-character title keeps only its
                // first 100 characters.
                if (value.Length > 100)
                    _title = value.Substring(0, 100);
                else
                    _title = value;
            }
        }

        [Required]
        public DateTime VisitedTime { get; set; }

        /// <summary>
        /// 所在的站点。该属性可延迟加载或者通过调用DbContext的EnsureLoadRelatedEntities方法加载。
        /// </summary>
        public virtual Site Site { get; set; }

        /// <summary>
        /// 所属的客户。该属性可延迟加载或者通过调用DbContext的EnsureLoadRelatedEntities方法加载。
        /// </summary>
        public virtual Customer Customer { get; set; }

        public CustomerWebpageVisitationTrack()
        {

        }
    }
}
