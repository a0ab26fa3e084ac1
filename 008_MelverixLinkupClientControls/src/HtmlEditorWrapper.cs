using Microsoft.Web.WebView2.Wpf;
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
namespace Melverix.Linkup.Client.Controls
{
    /// <summary>
    /// JsonConvert turns this into the object literal passed to editor.insertImage, so the script
    /// sees keys Src, Width and Height; an unset property arrives as null.
    /// </summary>
    public class HtmlEditorInsertImageArgs
    {
        public string Src { get; set; }
        public string Width { get; set; }
        public string Height { get; set; }
    }
    [ComVisible(true)]
    public class HtmlEditorWrapper
    {
        /// <summary>
        /// Set by Dispose; the handler and most public methods test it first and return without
        /// touching the browser.
        /// </summary>
        private bool IsDispose = false;
        private WebView2 WebBrowser = null;
        private string _emotionsPath = string.Empty;
        private bool _loadCompleted = false;
        public bool LoadCompleted
        {
            get
            {
                return _loadCompleted;
            }
        }
        /// <summary>
        /// Receives every web message except the ready message, through DoAction.
        /// </summary>
        public Action<string> Action { get; set; }
        private static Regex _unicodeRegex = new Regex(@"\\u([\da-fA-F]{4})", RegexOptions.Compiled);
        /// <summary>
        /// Holds text given to SetContent before loading completes, where the last call wins; Ready
        /// pushes it to the editor and GetContent returns it meanwhile.
        /// </summary>
        private string _CacheContent = string.Empty;
        public HtmlEditorWrapper(WebView2 webBrowser, string emotionsPath)
        {
            _emotionsPath = emotionsPath;
            WebBrowser = webBrowser;
            WebBrowser.WebMessageReceived += jsListener_Changed;
        }
        /// <summary>
        /// The ready message is handled inline; any other message is posted to the current
        /// synchronization context, so Action runs in a later dispatch rather than inside the
        /// WebView2 event.
        /// </summary>
        void jsListener_Changed(object sender, Microsoft.Web.WebView2.Core.CoreWebView2WebMessageReceivedEventArgs e)
        {
            if (IsDispose == true)
            {
                return;
            }
            string contentString = e.TryGetWebMessageAsString();
            if (contentString == "HtmlEditor::Ready")
            {
                Ready();
                return;
            }
            System.Threading.SynchronizationContext.Current.Post((o) =>
            {
                DoAction(contentString);
            }, null);
        }
        /// <summary>
        /// Uses the JSON serializer to escape the text as a string literal, then strips the outer
        /// quotes so it can sit inside the script's double-quoted string.
        /// </summary>
        private string CodePrimitiveExpressionPreValue(string str)
        {
            var ret = JsonConvert.SerializeObject(str);
            if (!string.IsNullOrEmpty(ret))
            {
                ret = ret.TrimStart('"');
                if (ret.LastIndexOf('"') >= 0 &&
                    ret.LastIndexOf('"') == (ret.Length - 1))
                {
                    ret = ret.Remove(ret.Length - 1, 1);
                }
            }
            return ret;
        }
        /// <summary>
        /// Encodes every UTF-16 code unit as %u plus four hex digits, ASCII included;
        /// Encoding.Unicode is little-endian, so the high byte ba[i + 1] is written first. Example:
        /// "A" gives bytes 41 00 and the output "%u0041".
        /// </summary>
        public string Escape(string s)
        {
            StringBuilder sb = new StringBuilder();
            byte[] ba = Encoding.Unicode.GetBytes(s);
            for (int i = 0; i < ba.Length; i += 2)
            {
                sb.Append("%u");
                sb.Append(ba[i + 1].ToString("X2"));
                sb.Append(ba[i].ToString("X2"));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Letters, digits and - _ \ / . stay as they are; any other character is written as %XX,
        /// or as %uXXXX when above 0xFF.
        /// </summary>
        public string Escape2(string str)
        {
            // Example: "a b=—" gives "a%20b%3D%u2014". Char.IsLetterOrDigit accepts non-ASCII
            // letters, so they pass through unchanged, and the %u branch keeps characters above
            // 0xFF away from Uri.HexEscape, which accepts only values up to 0xFF.
            StringBuilder sb = new StringBuilder();
            foreach (var item in str)
            {
                sb.Append(Char.IsLetterOrDigit(item) ||
                  item == '-' || item == '_' || item == '\\' || item == '/' || item == '.' ? item.ToString() :
                  item > 0xFF ? "%u" + ((int)item).ToString("X4") : Uri.HexEscape(item));
            }
            return sb.ToString();
        }
        /// <summary>
        /// The flag is set before the browser is disposed, so later messages and calls return
        /// early.
        /// </summary>
        public void Dispose()
        {
            IsDispose = true;
            WebBrowser.Dispose();
        }
        /// <summary>
        /// The load flag is set before SetContent so the cached text is sent to the editor instead
        /// of being cached again, and editor.init is issued before editor.setContent. Clearing the
        /// local Width lets the width fall back to style or layout.
        /// </summary>
        public void Ready()
        {
            if (IsDispose == true)
            {
                return;
            }
            this._loadCompleted = true;

            WebBrowser.CoreWebView2.ExecuteScriptAsync("editor.emotionsPath='" + _emotionsPath + "';editor.init();");

            this.SetContent(_CacheContent);
            WebBrowser.ClearValue(FrameworkElement.WidthProperty);
        }
        public void DoAction(string command)
        {
            if (Action != null)
            {
                Action(command);
            }
        }
        /// <summary>
        /// Does nothing until the CoreWebView2 exists.
        /// </summary>
        public void Navigate(string uri)
        {

            if (WebBrowser != null && WebBrowser.CoreWebView2 != null)
            {
                WebBrowser.CoreWebView2.Navigate(uri);
            }
        }
        public async Task<string> GetContent()
        {
            if (IsDispose == true)
            {
                return string.Empty;
            }
            if (_loadCompleted == false)
            {
                return _CacheContent;
            }
            string escapeResult = null;
            await WebBrowser.CoreWebView2.ExecuteScriptAsync("editor.getContent();editor.getContentEscape();").ContinueWith(result =>
            {
                escapeResult = result.Result;
            });
            if (string.IsNullOrEmpty(escapeResult))
            {
                return string.Empty;
            }
            else
            {
                //去除首尾无用字符
                escapeResult = escapeResult.TrimStart('"');
                if (escapeResult.LastIndexOf('"') >= 0 &&
                    escapeResult.LastIndexOf('"') == (escapeResult.Length - 1))
                {
                    escapeResult = escapeResult.Remove(escapeResult.Length - 1, 1);
                }
                //解码
                escapeResult = HtmlEditorWrapper.Decode(escapeResult);

                escapeResult = escapeResult.Replace("\\\\", "\\");
                escapeResult = escapeResult.Replace("\\\"", "\"");
                escapeResult = escapeResult.Replace("\\n", "\n");

                // Escaped tabs and carriage returns are removed, not converted, so only line feeds
                // survive as breaks.
                escapeResult = escapeResult.Replace("\\t", "");
                escapeResult = escapeResult.Replace("\\r", "");

                if (escapeResult.EndsWith("\\"))
                {
                    escapeResult = escapeResult.Remove(escapeResult.Length - "\\".Length, "\\".Length);
                }
                return escapeResult;
            }
        }
        public static string Decode(string s)
        {
            return _unicodeRegex.Replace(s, new MatchEvaluator(
                  m =>
                  {
                      short num;
                      if (short.TryParse(m.Groups[1].Value, NumberStyles.HexNumber,
                                                             CultureInfo.InvariantCulture,
                                                             out num))
                      {
                          return ((char)num).ToString();
                      }
                      else
                      {
                          return m.Value;
                      }
                  }));
        }
        /// <summary>
        /// Before loading completes the text is only cached; afterwards image data prefixes are
        /// rewritten and the result goes to editor.setContent.
        /// </summary>
        public void SetContent(string content)
        {
            if (IsDispose == true)
            {
                return;
            }
            if (content == null)
            {
                content = string.Empty;
            }
            if (this._loadCompleted == false)
            {
                _CacheContent = content;
                return;
            }
            // Each prefix data:image/<id>;base64, becomes an img tag for the emotions path plus
            // the id, and any text after the prefix stays. Example: with _emotionsPath C:\em\ and
            // data:image/smile.gif;base64, the tag is <img src="C:/em/smile.gif" />. Replace swaps
            // every occurrence, so a repeated prefix is handled by its first match.
            Regex regex = new Regex(@"data:image/.{1,20};base64,");
            MatchCollection matches = regex.Matches(content);
            foreach (Match match in matches)
            {
                string imgID = match.Value.Replace("data:image/", "").Replace(";base64,", "");
                string imgFullPath = (_emotionsPath + imgID).Replace("\\", "/");
                string imgNewValue = @"<img src=""" + imgFullPath + @""" />";
                content = content.Replace(match.Value, imgNewValue);
            }

            content = CodePrimitiveExpressionPreValue(content);
            string sendContent = @"editor.setContent(""" + content + @""");";
            WebBrowser.CoreWebView2.ExecuteScriptAsync(sendContent);
        }
        /// <summary>
        /// Unlike SetContent, an image inserted before loading completes is dropped, not cached.
        /// </summary>
        public void InsertImage(HtmlEditorInsertImageArgs args)
        {
            if (IsDispose == true)
            {
                return;
            }
            if (this._loadCompleted == false)
            {
                return;
            }
            var js = JsonConvert.SerializeObject(args);
            WebBrowser.CoreWebView2.ExecuteScriptAsync("editor.insertImage(" + js + ");");
        }
        /// <summary>
        /// Like the formatting commands below, this is ignored after Dispose or before loading
        /// completes.
        /// </summary>
        public void SourceCode()
        {
            if (IsDispose == true)
            {
                return;
            }
            if (this._loadCompleted == false)
            {
                return;
            }
            WebBrowser.CoreWebView2.ExecuteScriptAsync("editor.sourceCode();");
        }


        public void ShowEditorSourceCode()
        {
            if (IsDispose == true)
            {
                return;
            }
            if (this._loadCompleted == false)
            {
                return;
            }
            WebBrowser.CoreWebView2.ExecuteScriptAsync("editor.showEditorSourceCode();");
        }


        public void ShowEditor()
        {
            if (IsDispose == true)
            {
                return;
            }
            if (this._loadCompleted == false)
            {
                return;
            }
            WebBrowser.CoreWebView2.ExecuteScriptAsync("editor.showEditor();");

        }


        public void Bold()
        {
            if (IsDispose == true)
            {
                return;
            }
            if (this._loadCompleted == false)
            {
                return;
            }
            WebBrowser.CoreWebView2.ExecuteScriptAsync("editor.bold();");
        }
        public void Italic()
        {
            if (IsDispose == true)
            {
                return;
            }
            if (this._loadCompleted == false)
            {
                return;
            }
            WebBrowser.CoreWebView2.ExecuteScriptAsync("editor.italic();");
        }
    }
}
