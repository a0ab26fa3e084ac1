/*
 * Checks that HTMLHelper.GetPureText drops tags, nested ones included, and keeps only the text
 * between them.
 */
using Melverix.Linkup.Common;
using Xunit;

namespace Melverix.Linkup.Tests.Common
{
    public class HTMLHelperTests
    {
        // SendOfflineMessageEditorView sends HTMLHelper.GetPureText(editor html) for translation.
        [Fact]
        public void Pure_text_of_editor_html_has_no_markup()
        {
            Assert.Equal("Hello world", HTMLHelper.GetPureText("<p>Hello <b>world</b></p>"));
        }
    }
}
