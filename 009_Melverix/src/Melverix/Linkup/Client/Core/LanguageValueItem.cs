namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// One language of a multi-language value: the language code, its display name and the text
    /// entered for it.
    /// </summary>
    public class LanguageValueItem
    {
        public string Language { get; set; }
        public string LanguageName { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// One language in a pick list, with whether it is chosen.
    /// </summary>
    public class LanguageSelectedItem : BaseModel
    {
        public string Language { get; set; }
        public string LanguageName { get; set; }

        private bool _Selected;
        public bool Selected
        {
            get { return _Selected; }
            set { _Selected = value; this.OnPropertyChanged(nameof(Selected)); }
        }
    }
}
