/*
 * Holds settings for three numbered customer fill-in fields, each with an enabled flag, multi-row
 * and required flags, a name, a title and a description. The title and description setters store
 * the raw text. When that text begins with LanguageConsts.Prefix, they also parse it as JSON into
 * a per-language list held in a matching _Languages property. Those list properties change only
 * through that parse or through direct assignment, and their setters make no OnPropertyChanged
 * call. Every other property except SiteId does make that call.
 */
using Newtonsoft.Json;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Common;
using Melverix.Linkup.Infrastructure;
using System;
using System.Collections.Generic;
using Prism.Ioc;

namespace Melverix.Linkup.Client.Core
{
    public class SiteSettings_CustomerFillInFieldBeforeStart : BaseModel
    {

        /// <summary>
        /// SiteId is a plain auto-property and makes no OnPropertyChanged call.
        /// </summary>
        public Guid SiteId { get; set; }

        /// <summary>
        /// Enabled flag for field 1. The three numbered groups are independent, so fields 2 and 3
        /// do not depend on this value.
        /// </summary>
        public bool CustomerFillInFieldBeforeStart1
        {
            get { return _CustomerFillInFieldBeforeStart1; }
            set { _CustomerFillInFieldBeforeStart1 = value; this.OnPropertyChanged(nameof(CustomerFillInFieldBeforeStart1)); }
        }
        private bool _CustomerFillInFieldBeforeStart1;

        public bool CustomerFillInFieldBeforeStart1_MultipleRow
        {
            get { return _CustomerFillInFieldBeforeStart1_MultipleRow; }
            set { _CustomerFillInFieldBeforeStart1_MultipleRow = value; this.OnPropertyChanged(nameof(CustomerFillInFieldBeforeStart1_MultipleRow)); }
        }
        private bool _CustomerFillInFieldBeforeStart1_MultipleRow;

        /// <summary>
        /// Required and MultipleRow are stored apart from the enabled flag, so a field can be
        /// marked required while it is disabled.
        /// </summary>
        public bool CustomerFillInFieldBeforeStart1_Required
        {
            get { return _CustomerFillInFieldBeforeStart1_Required; }
            set { _CustomerFillInFieldBeforeStart1_Required = value; this.OnPropertyChanged(nameof(CustomerFillInFieldBeforeStart1_Required)); }
        }
        private bool _CustomerFillInFieldBeforeStart1_Required;

        /// <summary>
        /// The name is stored as given, with no prefix check or parsing, unlike Title and
        /// Description.
        /// </summary>
        public string CustomerFillInFieldBeforeStart1_Name
        {
            get { return _CustomerFillInFieldBeforeStart1_Name; }
            set { _CustomerFillInFieldBeforeStart1_Name = value; this.OnPropertyChanged(nameof(CustomerFillInFieldBeforeStart1_Name)); }
        }
        private string _CustomerFillInFieldBeforeStart1_Name;

        /// <summary>
        /// Order matters: the raw string is stored first, then parsed, then OnPropertyChanged is
        /// called, so a handler reacting to the title already sees the new language list. The whole
        /// string, prefix included, goes to JsonConvert, so it must parse as a JSON list of
        /// LanguageValueItem. A null, empty or unprefixed value skips parsing and leaves the
        /// previous list untouched; for example, setting a prefixed title and then plain text keeps
        /// the old list.
        /// </summary>
        public string CustomerFillInFieldBeforeStart1_Title
        {
            get { return _CustomerFillInFieldBeforeStart1_Title; }
            set
            { 
                _CustomerFillInFieldBeforeStart1_Title = value;
                // IsNullOrEmpty is tested first so that StartsWith is never called on null.
                if (!string.IsNullOrEmpty(value) && value.StartsWith(LanguageConsts.Prefix))
                {
                    CustomerFillInFieldBeforeStart1_Title_Languages = JsonConvert.DeserializeObject<List<LanguageValueItem>>(value);
                }
                this.OnPropertyChanged(nameof(CustomerFillInFieldBeforeStart1_Title));
            }
        }
        private string _CustomerFillInFieldBeforeStart1_Title;

        /// <summary>
        /// Same flow as the title: the raw text is stored, parsed into
        /// CustomerFillInFieldBeforeStart1_Description_Languages only when prefixed, then passed to
        /// OnPropertyChanged.
        /// </summary>
        public string CustomerFillInFieldBeforeStart1_Description
        {
            get { return _CustomerFillInFieldBeforeStart1_Description; }
            set
            {
                _CustomerFillInFieldBeforeStart1_Description = value;
                if (!string.IsNullOrEmpty(value) && value.StartsWith(LanguageConsts.Prefix))
                {
                    CustomerFillInFieldBeforeStart1_Description_Languages = JsonConvert.DeserializeObject<List<LanguageValueItem>>(value);
                }
                this.OnPropertyChanged(nameof(CustomerFillInFieldBeforeStart1_Description));
            }
        }
        private string _CustomerFillInFieldBeforeStart1_Description;

        /// <summary>
        /// Written by the Title setter when it sees the prefix. Assigning here directly does not
        /// change the raw title string, so this class does not keep the two in step.
        /// </summary>
        public List<LanguageValueItem> CustomerFillInFieldBeforeStart1_Title_Languages
        {
            get { return _CustomerFillInFieldBeforeStart1_Title_Languages; }
            set { _CustomerFillInFieldBeforeStart1_Title_Languages = value; }
        }
        private List<LanguageValueItem> _CustomerFillInFieldBeforeStart1_Title_Languages;

        /// <summary>
        /// Setting this list makes no OnPropertyChanged call, unlike the string property it is
        /// parsed from.
        /// </summary>
        public List<LanguageValueItem> CustomerFillInFieldBeforeStart1_Description_Languages
        {
            get { return _CustomerFillInFieldBeforeStart1_Description_Languages; }
            set { _CustomerFillInFieldBeforeStart1_Description_Languages = value; }
        }
        private List<LanguageValueItem> _CustomerFillInFieldBeforeStart1_Description_Languages;

        /// <summary>
        /// Field 2 repeats field 1's layout and setters with its own backing fields.
        /// </summary>
        public bool CustomerFillInFieldBeforeStart2
        {
            get { return _CustomerFillInFieldBeforeStart2; }
            set { _CustomerFillInFieldBeforeStart2 = value; this.OnPropertyChanged(nameof(CustomerFillInFieldBeforeStart2)); }
        }
        private bool _CustomerFillInFieldBeforeStart2;

        public bool CustomerFillInFieldBeforeStart2_MultipleRow
        {
            get { return _CustomerFillInFieldBeforeStart2_MultipleRow; }
            set { _CustomerFillInFieldBeforeStart2_MultipleRow = value; this.OnPropertyChanged(nameof(CustomerFillInFieldBeforeStart2_MultipleRow)); }
        }
        private bool _CustomerFillInFieldBeforeStart2_MultipleRow;

        public bool CustomerFillInFieldBeforeStart2_Required
        {
            get { return _CustomerFillInFieldBeforeStart2_Required; }
            set { _CustomerFillInFieldBeforeStart2_Required = value; this.OnPropertyChanged(nameof(CustomerFillInFieldBeforeStart2_Required)); }
        }
        private bool _CustomerFillInFieldBeforeStart2_Required;

        public string CustomerFillInFieldBeforeStart2_Name
        {
            get { return _CustomerFillInFieldBeforeStart2_Name; }
            set { _CustomerFillInFieldBeforeStart2_Name = value; this.OnPropertyChanged(nameof(CustomerFillInFieldBeforeStart2_Name)); }
        }
        private string _CustomerFillInFieldBeforeStart2_Name;

        /// <summary>
        /// Parses into CustomerFillInFieldBeforeStart2_Title_Languages only; a prefixed value here
        /// never touches the lists of field 1 or field 3.
        /// </summary>
        public string CustomerFillInFieldBeforeStart2_Title
        {
            get { return _CustomerFillInFieldBeforeStart2_Title; }
            set
            {
                _CustomerFillInFieldBeforeStart2_Title = value;
                if (!string.IsNullOrEmpty(value) && value.StartsWith(LanguageConsts.Prefix))
                {
                    CustomerFillInFieldBeforeStart2_Title_Languages = JsonConvert.DeserializeObject<List<LanguageValueItem>>(value);
                }
                this.OnPropertyChanged(nameof(CustomerFillInFieldBeforeStart2_Title));
            }
        }
        private string _CustomerFillInFieldBeforeStart2_Title;

        public string CustomerFillInFieldBeforeStart2_Description
        {
            get { return _CustomerFillInFieldBeforeStart2_Description; }
            set
            {
                _CustomerFillInFieldBeforeStart2_Description = value;
                // An unprefixed description leaves
                // CustomerFillInFieldBeforeStart2_Description_Languages holding whatever list an
                // earlier prefixed value produced, or null if none was parsed or assigned.
                if (!string.IsNullOrEmpty(value) && value.StartsWith(LanguageConsts.Prefix))
                {
                    CustomerFillInFieldBeforeStart2_Description_Languages = JsonConvert.DeserializeObject<List<LanguageValueItem>>(value);
                }
                this.OnPropertyChanged(nameof(CustomerFillInFieldBeforeStart2_Description));
            }
        }
        private string _CustomerFillInFieldBeforeStart2_Description;

        public List<LanguageValueItem> CustomerFillInFieldBeforeStart2_Title_Languages
        {
            get { return _CustomerFillInFieldBeforeStart2_Title_Languages; }
            set { _CustomerFillInFieldBeforeStart2_Title_Languages = value; }
        }
        private List<LanguageValueItem> _CustomerFillInFieldBeforeStart2_Title_Languages;

        public List<LanguageValueItem> CustomerFillInFieldBeforeStart2_Description_Languages
        {
            get { return _CustomerFillInFieldBeforeStart2_Description_Languages; }
            set { _CustomerFillInFieldBeforeStart2_Description_Languages = value; }
        }
        private List<LanguageValueItem> _CustomerFillInFieldBeforeStart2_Description_Languages;

        /// <summary>
        /// Field 3 follows the same pattern, with its own flags and backing fields.
        /// </summary>
        public bool CustomerFillInFieldBeforeStart3
        {
            get { return _CustomerFillInFieldBeforeStart3; }
            set { _CustomerFillInFieldBeforeStart3 = value; this.OnPropertyChanged(nameof(CustomerFillInFieldBeforeStart3)); }
        }
        private bool _CustomerFillInFieldBeforeStart3;

        public bool CustomerFillInFieldBeforeStart3_MultipleRow
        {
            get { return _CustomerFillInFieldBeforeStart3_MultipleRow; }
            set { _CustomerFillInFieldBeforeStart3_MultipleRow = value; this.OnPropertyChanged(nameof(CustomerFillInFieldBeforeStart3_MultipleRow)); }
        }
        private bool _CustomerFillInFieldBeforeStart3_MultipleRow;

        public bool CustomerFillInFieldBeforeStart3_Required
        {
            get { return _CustomerFillInFieldBeforeStart3_Required; }
            set { _CustomerFillInFieldBeforeStart3_Required = value; this.OnPropertyChanged(nameof(CustomerFillInFieldBeforeStart3_Required)); }
        }
        private bool _CustomerFillInFieldBeforeStart3_Required;

        public string CustomerFillInFieldBeforeStart3_Name
        {
            get { return _CustomerFillInFieldBeforeStart3_Name; }
            set { _CustomerFillInFieldBeforeStart3_Name = value; this.OnPropertyChanged(nameof(CustomerFillInFieldBeforeStart3_Name)); }
        }
        private string _CustomerFillInFieldBeforeStart3_Name;

        /// <summary>
        /// If JsonConvert throws on a prefixed title, the exception leaves the setter after
        /// _CustomerFillInFieldBeforeStart3_Title is assigned. The getter then returns the new
        /// text, but OnPropertyChanged is not called.
        /// </summary>
        public string CustomerFillInFieldBeforeStart3_Title
        {
            get { return _CustomerFillInFieldBeforeStart3_Title; }
            set
            {
                _CustomerFillInFieldBeforeStart3_Title = value;
                if (!string.IsNullOrEmpty(value) && value.StartsWith(LanguageConsts.Prefix))
                {
                    CustomerFillInFieldBeforeStart3_Title_Languages = JsonConvert.DeserializeObject<List<LanguageValueItem>>(value);
                }
                this.OnPropertyChanged(nameof(CustomerFillInFieldBeforeStart3_Title));
            }
        }
        private string _CustomerFillInFieldBeforeStart3_Title;

        public string CustomerFillInFieldBeforeStart3_Description
        {
            get { return _CustomerFillInFieldBeforeStart3_Description; }
            set
            {
                _CustomerFillInFieldBeforeStart3_Description = value;
                // Same prefix check as the other description setters; an empty string counts as no
                // value and skips parsing.
                if (!string.IsNullOrEmpty(value) && value.StartsWith(LanguageConsts.Prefix))
                {
                    CustomerFillInFieldBeforeStart3_Description_Languages = JsonConvert.DeserializeObject<List<LanguageValueItem>>(value);
                }
                this.OnPropertyChanged(nameof(CustomerFillInFieldBeforeStart3_Description));
            }
        }
        private string _CustomerFillInFieldBeforeStart3_Description;

        public List<LanguageValueItem> CustomerFillInFieldBeforeStart3_Title_Languages
        {
            get { return _CustomerFillInFieldBeforeStart3_Title_Languages; }
            set { _CustomerFillInFieldBeforeStart3_Title_Languages = value; }
        }
        private List<LanguageValueItem> _CustomerFillInFieldBeforeStart3_Title_Languages;

        /// <summary>
        /// Last of the six per-language lists. Like the others, it stays null until a prefixed
        /// value is parsed or a list is assigned directly.
        /// </summary>
        public List<LanguageValueItem> CustomerFillInFieldBeforeStart3_Description_Languages
        {
            get { return _CustomerFillInFieldBeforeStart3_Description_Languages; }
            set { _CustomerFillInFieldBeforeStart3_Description_Languages = value; }
        }
        private List<LanguageValueItem> _CustomerFillInFieldBeforeStart3_Description_Languages;

    }
}
