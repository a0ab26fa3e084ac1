/*
 * Holds one site's web chat opening greeting text, keyed by SiteId. The text sits in a plain field
 * and is stored without any change notification.
 */
using System;
using System.Runtime.InteropServices.ComTypes;

namespace Melverix.Linkup.Client.Core
{
    public class SiteSettings_WebChatOpeningGreetings : BaseModel
    {
        public System.Guid SiteId { get; set; }

        #region Property Greetings

        private string _Greetings;
        public string Greetings
        {
            get { return _Greetings; }
            set
            {
                _Greetings = value;
            }
        }

        #endregion
    }
}
