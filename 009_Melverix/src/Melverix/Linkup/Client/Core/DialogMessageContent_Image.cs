/*
 * Carries an image message body. Type is always "image", and the constructor stores the URL, which
 * the setter can later replace.
 */
using System;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 会话消息模板-图片
    /// </summary>
    public class DialogMessageContent_Image
    {
        public string Type => "image";
        public DialogMessageContent_Image(string url)
        {
            this.Url = url;
        }
        /// <summary>
        /// 图片地址
        /// </summary>
        public string Url { get; set; }
    }
}
