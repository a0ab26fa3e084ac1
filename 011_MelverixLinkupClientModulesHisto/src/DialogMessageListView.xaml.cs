/*
 * A WPF user control that shows one customer's sessions and dialog messages in an embedded
 * WebView2 page, a page at a time. Load stores the customer, focus session and keyword, then Fetch
 * asks the session API for one page and passes the rows to page scripts as JSON before re-applying
 * focus and search. The page reports "ready" through OnAction, and until then Load and most script
 * calls do nothing. Event aggregator subscriptions pass removals and translations for the shown
 * customer to the page, and a new leave-message session for that customer triggers a refetch. The
 * isLoading flag keeps fetches from overlapping.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prism.Events;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Server.Models.Dto;

namespace Melverix.Linkup.Client.Modules.History {
    /// <summary>
    /// Interaction logic for DialogMessageListView.xaml
    /// </summary>
    public partial class DialogMessageListView : UserControl, IDialogMessageListView, IDisposable {
        /// <summary>
        /// Stays null in design mode because the constructor returns early, which is why Loaded
        /// checks it before subscribing again.
        /// </summary>
        private readonly IEventAggregator eventAggregator;
        private readonly SessionApi sessionApi = ApiUnity.Instance.Session;
        /// <summary>
        /// Shared with the paging bar: Fetch copies the server's paging info back into it, and
        /// Clear resets it.
        /// </summary>
        PagingBarArgs pagingBarArgs = new PagingBarArgs();
        /// <summary>
        /// Set only when the page sends "ready"; Load, ClearUI, RemoveDialogMessage and
        /// OnMessageTranslated do nothing while it is false.
        /// </summary>
        private bool isReady;
        private bool isOnLastPage;
        private Guid customerId;
        /// <summary>
        /// Sent as "exceptSessionId" on each fetch; paging clears it, while focusSessionId keeps
        /// the session to highlight after each fetch.
        /// </summary>
        private Guid? dialogMessageId;
        private Guid? focusSessionId;
        private string keyword;
        private List<SessionAndDialogMessageOutDto> dialogMessageList;
        private Prism.Events.SubscriptionToken messageRemovedSubscriptionToken;
        private Prism.Events.SubscriptionToken dialogMessageTranslatedSubscriptionToken;
        private Prism.Events.SubscriptionToken messageSessionCreatedSubscriptionToken;
        private bool isLoading;
        private string exePath = Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
        public Action Loading { get; set; }
        public Action LoadCompleted { get; set; }
        private WebView2Wrap webView2;

        public DialogMessageListView() {
            this.InitializeComponent();
            // In the designer, no subscriptions are made and no WebView2 is created.
            if (DesignerProperties.GetIsInDesignMode(this)) {
                return;
            }
            this.eventAggregator = ServiceUnity.EventAggregator;
            this.RegisterEvent();
            this.InitWebView2();
        }
        public UserControl View => this;

        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            // The first request uses 5 rows per page; after a fetch, the page size the server
            // reports replaces it.
            this.pagingBarArgs.PageSize = 5;
            this.pagingBar.Load(this.pagingBarArgs);
            this.pagingBar.PagingAction = this.PagingBar_Paging;
            // The removed-event token marks whether subscriptions are live. Unloaded nulls it, so
            // a later Loaded subscribes all three events again, while the first Loaded after
            // construction skips this.
            if (this.eventAggregator != null && this.messageRemovedSubscriptionToken == null) {
                this.RegisterEvent();
            }
        }
        private void UserControl_Unloaded(object sender, RoutedEventArgs e) {
            // Unloading ends updates for this instance until it is loaded again.
            this.eventAggregator.GetEvent<DialogMessageRemovedEvent>().Unsubscribe(this.messageRemovedSubscriptionToken);
            this.eventAggregator.GetEvent<DialogMessageTranslatedEvent>().Unsubscribe(this.dialogMessageTranslatedSubscriptionToken);
            this.eventAggregator.GetEvent<LeaveMessageSessionCreatedEvent>().Unsubscribe(this.messageSessionCreatedSubscriptionToken);
            this.messageRemovedSubscriptionToken = null;
        }
        private void RegisterEvent() {
            // UIThread delivery lets the handlers call into the WebView2 directly.
            this.messageRemovedSubscriptionToken = this.eventAggregator.GetEvent<DialogMessageRemovedEvent>().Subscribe(this.OnDialogMessageRemoved, ThreadOption.UIThread);
            this.dialogMessageTranslatedSubscriptionToken = this.eventAggregator.GetEvent<DialogMessageTranslatedEvent>().Subscribe(this.OnMessageTranslated, ThreadOption.UIThread);
            this.messageSessionCreatedSubscriptionToken = this.eventAggregator.GetEvent<LeaveMessageSessionCreatedEvent>().Subscribe(this.OnMessageSessionCreated, ThreadOption.UIThread);
        }
        private void InitWebView2() {
            this.webView2 = new WebView2Wrap(this.webView);
            this.webView2.Crashed = msg => {
                RunEnvironment.CreateClientException(msg);
                MessageBox.Show(msg, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Hand);
            };
            this.webView2.Action = OnAction;

            // The configured language picks the page file, e.g. "index." + language + ".html". The
            // ticks query gives each navigation a different URL.
            string layoutPath = Path.Combine(this.exePath, "WebApps/DialogMessageListView/index." + ServiceUnity.ConfigurationService.Language);
            this.webView2.Navigate(layoutPath + ".html?a=" + DateTime.Now.Ticks.ToString());
        }

        public void Load(DialogMessageListViewLoadArgs args) {
            if (this.isReady == false) {
                return;
            }
            // For the same customer, when the focus session is already among the loaded rows, only
            // focus and keyword are re-applied and no request is sent.
            if (args.CustomerId == this.customerId) {
                if (args.FocusSessionId != null && this.dialogMessageList != null && this.dialogMessageList.Any(c => c.Id == args.FocusSessionId.Value)) {
                    this.FocusDialogMessage(args.FocusSessionId);
                    this.Search(args.Keyword);
                    return;
                }
            }
            this.customerId = args.CustomerId;
            this.dialogMessageId = args.FocusSessionId;
            this.focusSessionId = args.FocusSessionId;
            this.keyword = args.Keyword;
            // Sent to the server only when true; see Fetch.
            this.isOnLastPage = args.OnLastPage;
            this.Fetch();
        }

        /// <summary>
        /// Resets paging to page 1 of 1 with a count of zero. The page itself is cleared only once
        /// it is ready.
        /// </summary>
        public void Clear() {
            this.dialogMessageList = null;
            this.pagingBarArgs.CurrentPage = 1;
            this.pagingBarArgs.TotalCount = 0;
            this.pagingBarArgs.TotalPage = 1;
            this.ClearUI();
        }

        private void ClearUI() {
            if (this.isReady == false) {
                return;
            }
            // No script runs while the shell window is closing.
            if (ServiceUnity.EnvironmentService.ShellView.IsClosing) {
                return;
            }
            this.webView2.ExecuteScriptAsync("clear()");
        }

        private void Fetch() {
            // A Fetch that starts while another is running is dropped, not queued.
            if (this.isLoading) {
                return;
            }
            this.isLoading = true;
            this.Loading?.Invoke();
            this.ClearUI();
            var args = new GetListDataArgs();
            args.Parameters.Add("exceptSessionId", this.dialogMessageId);
            args.Parameters.Add("customerId", this.customerId);
            args.Parameters.Add("keyword", this.keyword);
            if (this.isOnLastPage) {
                args.Parameters.Add("onLastPage", this.isOnLastPage);
            }
            args.PagingInfo.CurrentPage = this.pagingBarArgs.CurrentPage;
            args.PagingInfo.PageSize = this.pagingBarArgs.PageSize;
            args.OrderBy = "UpdatedDate DESC";
            var result = this.sessionApi.GetSessionAndDialogMessageList(args);
            // isLoading is reset and LoadCompleted runs before the blocking message box, so the
            // caller's loading state ends even on failure.
            if (result.Successful == false) {
                this.isLoading = false;
                this.LoadCompleted?.Invoke();
                MessageBox.Show(result.Message);
                return;
            }

            // The server's values replace the requested ones, and the paging bar is redrawn to
            // match.
            var pagingInfo = result.NormalResult.Data.PagingInfo;
            this.pagingBarArgs.CurrentPage = pagingInfo.CurrentPage;
            this.pagingBarArgs.TotalPage = pagingInfo.TotalPage;
            this.pagingBarArgs.PageSize = pagingInfo.PageSize;
            this.pagingBarArgs.TotalCount = pagingInfo.TotalCount;
            this.pagingBar.Refresh();

            this.dialogMessageList = result.NormalResult.Data.Data;
            this.webView2.ExecuteScriptWithJsonAsync("loadData", this.dialogMessageList);
            // Focus and search run after loadData so they apply to the new rows.
            this.FocusDialogMessage(this.focusSessionId);
            this.Search(this.keyword);
            this.isLoading = false;
            this.LoadCompleted?.Invoke();
        }
        private void FocusDialogMessage(Guid? sessionId) {
            this.dialogMessageId = sessionId;
            // An empty string tells the page to clear any focus.
            if (this.dialogMessageId == null) {
                this.webView2.ExecuteScriptAsync("focus", string.Empty);
                return;
            }
            this.webView2.ExecuteScriptAsync("focus", this.dialogMessageId.Value.ToString());
        }
        private void Search(string keyword) {
            this.webView2.ExecuteScriptAsync("search", keyword);
        }
        private void RemoveDialogMessage(Guid dialogMessageId) {
            if (this.isReady == false) {
                return;
            }
            this.webView2.ExecuteScriptAsync("removeDialogMessage", dialogMessageId.ToString());
        }

        private void PagingBar_Paging() {
            // A page change drops the excluded session and the last-page request, so other pages
            // list all sessions. focusSessionId is kept and is applied again after the fetch.
            this.dialogMessageId = null;
            this.isOnLastPage = false;

            this.Fetch();
        }

        private void OnMessageTranslated(DialogMessageTranslatedEventArgs args) {
            // Events for other customers are ignored, as in the other two handlers.
            if (this.customerId != args.CustomerId) {
                return;
            }
            if (this.isReady == false) {
                return;
            }
            this.webView2.ExecuteScriptWithJsonAsync("onMessageTranslated", args);
        }

        private void OnDialogMessageRemoved(DialogMessageRemovedEventArgs args) {
            if (this.customerId != args.CustomerId) {
                return;
            }
            this.RemoveDialogMessage(args.DialogMessageId);
        }
        private void OnMessageSessionCreated(LeaveMessageSessionCreatedEventArgs args) {
            // The whole current page is refetched rather than patched. If a fetch is already
            // running, this one is dropped.
            if (this.customerId != args.SessionAndDialogMessage.CustomerId) {
                return;
            }
            this.Fetch();
        }
        /// <summary>
        /// str is the command the page sends, and action is its argument, such as an image source,
        /// a session id or a link.
        /// </summary>
        private void OnAction(string str, string action) {
            switch (str) {
                case "ready":
                    this.isReady = true;
                    break;
                case "showImage":
                    var w = new ImageView();
                    w.Show();
                    w.ShowImage(action);
                    break;
                case "browseImage":
                    // Arguments that are not valid GUIDs are ignored without any message.
                    if (Guid.TryParse(action, out var sessionId) == false) {
                        return;
                    }
                    DialogMessageImageView.Show(null, sessionId);
                    break;
                case "browseFile":
                    if (Guid.TryParse(action, out sessionId) == false) {
                        return;
                    }
                    DialogMessageFileView.Show(null, sessionId);
                    break;
                case "detail":
                    if (Guid.TryParse(action, out sessionId) == false) {
                        return;
                    }
                    DialogMessageView.Show(null, sessionId);
                    break;
                case "openProcess":
                    // Only absolute http, https or mailto links are opened. Any exception from
                    // starting the handler is swallowed.
                    if (TryGetLinkUri(action, out var linkUri) == false) {
                        return;
                    }
                    try {
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(linkUri.AbsoluteUri));
                    } catch {
                    }
                    break;
            }
        }

        private static bool TryGetLinkUri(string value, out Uri uri) {
            if (Uri.TryCreate(value, UriKind.Absolute, out uri) == false) {
                return false;
            }
            return uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeMailto;
        }

        /// <summary>
        /// Releases only the WebView2 wrapper; event subscriptions are removed in Unloaded.
        /// </summary>
        public void Dispose() {
            this.webView2.Dispose();
        }
    }
}
