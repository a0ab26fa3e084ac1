/*
 * Holds one site's mobile auto-greeting settings using the same enum types as
 * SiteSettings_AutoGreetings. The two enum setters call OnPropertyChanged; SiteId and Greetings do
 * not.
 */
using Melverix.Linkup.Infrastructure;
using System;

namespace Melverix.Linkup.Client.Core
{

    public class SiteSettings_MobileAutoGreetings : BaseModel
    {

        public Guid SiteId { get; set; }

        public EnumWebChatAutoExpand WebChatAutoExpand
        {
            get { return _WebChatAutoExpand; }
            set { _WebChatAutoExpand = value; this.OnPropertyChanged(nameof(WebChatAutoExpand)); }
        }
        private EnumWebChatAutoExpand _WebChatAutoExpand;

        public EnumShowAutoGreetings ShowGreetings
        {
            get { return _ShowGreetings; }
            set { _ShowGreetings = value; this.OnPropertyChanged(nameof(ShowGreetings)); }
        }
        private EnumShowAutoGreetings _ShowGreetings;

        /// <summary>
        /// Setting Greetings makes no OnPropertyChanged call.
        /// </summary>
        public string Greetings { get; set; }

    }
}
