using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Text.RegularExpressions;
namespace Melverix.Linkup.Client.Controls
{
    /// <summary>
    /// Wraps a WebView2 that shows a local page: loads the page, calls its script functions and
    /// hands the messages the page posts (window.chrome.webview.postMessage("action::argument"))
    /// to Action as (action, argument).
    /// </summary>
    public class WebView2Wrap
    {
        private bool IsDispose = false;
        private WebView2 WebBrowser = null;
        private static Regex _functionNameRegex = new Regex(@"^[\w$.]+$", RegexOptions.Compiled);
        public Action<string, string> Action { get; set; }
        public Action<string> Crashed { get; set; }
        public WebView2Wrap(WebView2 webBrowser)
        {
            WebBrowser = webBrowser;
            WebBrowser.WebMessageReceived += jsListener_Changed;
        }
        /// <summary>
        /// The text before the first "::" is the action and the rest its argument (empty when there
        /// is none). Like HtmlEditorWrapper, the call is posted back to the current
        /// synchronization context.
        /// </summary>
        void jsListener_Changed(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            if (IsDispose == true)
            {
                return;
            }
            string contentString = e.TryGetWebMessageAsString();
            int index = contentString.IndexOf("::");
            string action = index < 0 ? contentString : contentString.Substring(0, index);
            string argument = index < 0 ? string.Empty : contentString.Substring(index + 2);
            System.Threading.SynchronizationContext.Current.Post((o) =>
            {
                DoAction(action, argument);
            }, null);
        }
        public void DoAction(string action, string argument)
        {
            if (IsDispose == false && Action != null)
            {
                Action(action, argument);
            }
        }
        /// <summary>
        /// Takes a page path, absolute or relative to the program's folder, with or without the
        /// file:/// prefix, optionally followed by a query. The browser is set up on first use the
        /// same way HtmlEditor sets up its own.
        /// </summary>
        public async void Navigate(string path)
        {
            if (IsDispose == true)
            {
                return;
            }
            string query = string.Empty;
            int queryIndex = path.IndexOf('?');
            if (queryIndex >= 0)
            {
                query = path.Substring(queryIndex);
                path = path.Substring(0, queryIndex);
            }
            if (path.StartsWith("file:///", StringComparison.OrdinalIgnoreCase))
            {
                path = path.Substring("file:///".Length);
            }
            string installPath = AppDomain.CurrentDomain.BaseDirectory;
            string uri = new Uri(Path.Combine(installPath, path.TrimEnd('/', '\\'))).AbsoluteUri + query;
            if (WebBrowser.CoreWebView2 == null)
            {
                var userFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Melverix.Linkup.Client\\webView";
                string browserExecutableFolder = null;
                if (AppEnvironment.IsWin7)
                {
                    browserExecutableFolder = Path.Combine(installPath, "Edge_87_0_664_57");
                }
                CoreWebView2Environment environment = await CoreWebView2Environment.CreateAsync(browserExecutableFolder, userFolder);
                await WebBrowser.EnsureCoreWebView2Async(environment);
                if (IsDispose == true)
                {
                    return;
                }
                WebBrowser.CoreWebView2.ProcessFailed += CoreWebView2_ProcessFailed;
            }
            WebBrowser.CoreWebView2.Navigate(uri);
        }
        private void CoreWebView2_ProcessFailed(object sender, CoreWebView2ProcessFailedEventArgs e)
        {
            Crashed?.Invoke(HtmlEditor.ProcessFailedText(e));
        }
        /// <summary>
        /// A function name ("clear", "clear()", "MessageHandle.Initialize();") is called with the
        /// argument as a JavaScript string; any other script runs as it is. Calls made before the
        /// browser is set up are dropped.
        /// </summary>
        public void ExecuteScriptAsync(string function, string argument = null)
        {
            Execute(function, argument == null ? null : JsonConvert.ToString(argument));
        }
        /// <summary>
        /// Calls the function with the object written as a JSON literal.
        /// </summary>
        public void ExecuteScriptWithJsonAsync(string function, object data)
        {
            Execute(function, JsonConvert.SerializeObject(data));
        }
        private void Execute(string function, string jsonArgument)
        {
            if (IsDispose == true || WebBrowser.CoreWebView2 == null)
            {
                return;
            }
            string name = function.Trim().TrimEnd(';').Trim();
            if (name.EndsWith("()"))
            {
                name = name.Substring(0, name.Length - 2);
            }
            string script = function;
            if (jsonArgument != null || _functionNameRegex.IsMatch(name))
            {
                script = name + "(" + jsonArgument + ");";
            }
            WebBrowser.CoreWebView2.ExecuteScriptAsync(script);
        }
        /// <summary>
        /// After this, every call returns early and incoming messages are ignored.
        /// </summary>
        public void Dispose()
        {
            IsDispose = true;
            WebBrowser.Dispose();
        }
    }
}
