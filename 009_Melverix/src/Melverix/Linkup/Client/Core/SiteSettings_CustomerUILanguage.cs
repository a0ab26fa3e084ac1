/*
 * Holds one site's customer interface language settings: the default and replacement languages,
 * whether customers may switch, and which languages are offered. Every property except SiteId
 * passes its name to OnPropertyChanged when set.
 */
using System;

namespace Melverix.Linkup.Client.Core
{
    public class SiteSettings_CustomerUILanguage : BaseModel
    {

        public Guid SiteId { get; set; }

        public string DefaultLanguage
        {
            get { return _DefaultLanguage; }
            set { _DefaultLanguage = value; this.OnPropertyChanged(nameof(DefaultLanguage)); }
        }
        private string _DefaultLanguage;

        /// <summary>
        /// Like DefaultLanguage, this is a plain string with no check against any list of
        /// languages.
        /// </summary>
        public string ReplacementLanguage
        {
            get { return _ReplacementLanguage; }
            set { _ReplacementLanguage = value; this.OnPropertyChanged(nameof(ReplacementLanguage)); }
        }
        private string _ReplacementLanguage;


        public bool AllowCustomerSwitchLanguage
        {
            get { return _AllowCustomerSwitchLanguage; }
            set { _AllowCustomerSwitchLanguage = value; this.OnPropertyChanged(nameof(AllowCustomerSwitchLanguage)); }
        }
        private bool _AllowCustomerSwitchLanguage;


        public bool AllLanguagesAvailable
        {
            get { return _AllLanguagesAvailable; }
            set { _AllLanguagesAvailable = value; this.OnPropertyChanged(nameof(AllLanguagesAvailable)); }
        }
        private bool _AllLanguagesAvailable;

        /// <summary>
        /// Kept as one unparsed string. Nothing here splits it or ties it to AllLanguagesAvailable,
        /// so both can be set in any combination.
        /// </summary>
        public string AllowedLanguages
        {
            get { return _AllowedLanguages; }
            set { _AllowedLanguages = value; this.OnPropertyChanged(nameof(AllowedLanguages)); }
        }
        private string _AllowedLanguages;


    }
}
