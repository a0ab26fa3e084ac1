/*
 * Pairs a site Id with greeting text, using plain auto-properties that make no OnPropertyChanged
 * call.
 */
using System;

namespace Melverix.Linkup.Client.Core
{
    public class SiteSettings_MobileWebChatOpeningGreetings : BaseModel
    {
        /// <summary>
        /// 站点Id
        /// </summary>
        public Guid SiteId { get; set; }

        /// <summary>
        /// 欢迎语
        /// </summary>
        public string Greetings { get; set; }
    }
}
