/*
 * Holds the outcome of a translation and a named language option as plain data.
 */
namespace Melverix.Linkup.Client.Controls
{
    public class HtmlEditorTranslateResult
    {
        public bool Successful { get; set; }
        public string ResultContent { get; set; }
    }

    public class HtmlEditorTranslationLanguages
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
