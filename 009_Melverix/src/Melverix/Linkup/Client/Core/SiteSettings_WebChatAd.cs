/*
 * Holds a site's ad image URL and link URL. Both setters call OnPropertyChanged with their own
 * name, while SiteId is a plain auto-property.
 */
using System;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 网页窗口底部广告
    /// </summary>
    public class SiteSettings_WebChatAd : BaseModel
    {
        /// <summary>
        /// 站点Id
        /// </summary>
        public Guid SiteId { get; set; }

        /// <summary>
        /// This backing field has no initializer, so it starts as null rather than empty.
        /// </summary>
        string _ImageUrl;
        /// <summary>
        /// 广告图片
        /// </summary>
        public string ImageUrl
        {
            get { return _ImageUrl; }
            set { _ImageUrl = value; OnPropertyChanged("ImageUrl"); }
        }

        string _LinkUrl;
        /// <summary>
        /// 广告地址
        /// </summary>
        public string LinkUrl
        {
            get { return _LinkUrl; }
            set { _LinkUrl = value; OnPropertyChanged("LinkUrl"); }
        }
    }
}
