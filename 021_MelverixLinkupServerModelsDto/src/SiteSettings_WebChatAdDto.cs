namespace Melverix.Linkup.Server.Models.Dto
{
    using System;

    /// <summary>
    /// Incoming advert image and link for the desktop chat window. Both are plain strings, so no
    /// URL check is done here.
    /// </summary>
    public class SiteSettings_WebChatAdInDto : BaseInModelDto
    {
        /// <summary>
        /// 图片地址
        /// 网站=》设置=》频道设置（聊天窗口设置）=》广告设置（图片url）
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        /// 链接地址
        /// 网站=》设置=》频道设置（聊天窗口设置）=》广告设置（链接url）
        /// </summary>
        public string LinkUrl { get; set; }
    }

    /// <summary>
    /// Outgoing advert settings with their site.
    /// </summary>
    public class SiteSettings_WebChatAdOutDto : BaseOutModelDto
    {
        /// <summary>
        /// Defaults to Guid.Empty when not assigned.
        /// </summary>
        public Guid SiteId //id
        { get; set; }

        /// <summary>
        /// 图片地址
        /// 网站=》设置=》频道设置（聊天窗口设置）=》广告设置（图片url）
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        /// 链接地址
        /// 网站=》设置=》频道设置（聊天窗口设置）=》广告设置（链接url）
        /// </summary>
        public string LinkUrl { get; set; }
    }
}
