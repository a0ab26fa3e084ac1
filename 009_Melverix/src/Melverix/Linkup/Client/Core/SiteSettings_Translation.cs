/*
 * Holds one site's translation settings: an auto-translate switch, a content language and a target
 * language, each setter passing its name to OnPropertyChanged.
 */
using System;

namespace Melverix.Linkup.Client.Core
{
    public class SiteSettings_Translation : BaseModel
    {

        public Guid SiteId { get; set; }

        public bool AutoTranslate
        {
            get { return _AutoTranslate; }
            set { _AutoTranslate = value; this.OnPropertyChanged(nameof(AutoTranslate)); }
        }
        private bool _AutoTranslate;

        public string ContentLanguage
        {
            get { return _ContentLanguage; }
            set { _ContentLanguage = value; this.OnPropertyChanged(nameof(ContentLanguage)); }
        }
        private string _ContentLanguage;

        /// <summary>
        /// Stored as a free string; nothing here checks it against ContentLanguage or any list of
        /// languages.
        /// </summary>
        public string TranslateContentToLanguage
        {
            get { return _TranslateContentToLanguage; }
            set { _TranslateContentToLanguage = value; this.OnPropertyChanged(nameof(TranslateContentToLanguage)); }
        }
        private string _TranslateContentToLanguage;

    }
}
