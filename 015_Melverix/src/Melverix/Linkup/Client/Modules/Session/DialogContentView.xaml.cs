/*
 * Shows the conversation of the bound session in an embedded web page and keeps it in step with
 * events pushed through the aggregator. The constructor subscribes to events, navigates the web
 * view and starts one worker thread; nothing is drawn until the page reports LOADED, which sets
 * _firstLoad. A full render gathers messages from the customer's history sessions plus any other
 * sessions the session service returns, sorts them by send time and passes them to page scripts as
 * JSON. When the data is not ready yet, loading is started and the worker thread is signalled to
 * poll until both loading flags clear, then it retries on the UI thread. Single pushed, removed or
 * translated messages and visit tracks go straight to the page when they belong to the bound
 * session or customer.
 */
using AutoMapper;
using Newtonsoft.Json;
using Prism.Events;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Server.Models.Dto;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Modules.Session
{
    /// <summary>
    /// 会话对话界面
    /// </summary>
    public partial class DialogContentView : UserControl
    {
        public DialogContentView()
        {
            // In the designer the control returns before InitializeComponent, so no services are
            // read, no page is loaded and no thread is started.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }
            InitializeComponent();

            _eventAggregator = ServiceUnity.EventAggregator;
            _localContext = ServiceUnity.LocalContextService;
            _sessionService = ServiceUnity.SessionService;
            _mapper = ServiceUnity.Mapper;
            SubscribeEvents();//必需首先，先订阅绑定事件
            LoadWebViewHandler();
            // The worker runs until OnShellClosing sets _isDisposed and signals the waiter, or
            // until Application.Current is null.
            _loadDialogMessageTask = new Thread(this.LoadDialogMessageHandle);
            _loadDialogMessageTask.Start();
        }

        /// <summary>
        /// 唯一的单线程处理的任务，负责处理对话消息的加载
        /// </summary>
        private void LoadDialogMessageHandle()
        {
            // Each pass sleeps 100 ms first, so while a load is in progress the loading flags are
            // polled at that rate rather than waited on. The thread blocks on the waiter when no
            // session is bound and after each retry, and is woken by the Set in LoadDialogMessage
            // or in OnShellClosing.
            while (true)
            {
                if (this._isDisposed)
                {
                    break;
                }
                Thread.Sleep(100);
                if (System.Windows.Application.Current == null)
                {
                    break;
                }
                // Reads the field once into a local so that all the checks below see the same
                // session even if SetSession replaces the field meanwhile.
                var sessionContext = this._bindingSessionContext;
                if (sessionContext == null)
                {
                    this._loadDialogMessageWaiter.WaitOne();
                    continue;
                }
                // While either load for the session is still running, loop back to sleep and check
                // again instead of blocking on the event.
                if (sessionContext.DialogMessageLoading)
                {
                    continue;
                }
                if (sessionContext.CustomerContext.HistorySessionListLoading)
                {
                    continue;
                }
                // LoadDialogMessage touches WPF controls and the web view, so it runs on the UI
                // thread, and Invoke blocks this thread until it returns. If the loads failed, it
                // starts them again and sets the waiter, so the next WaitOne returns at once and
                // polling resumes; if they succeeded, it renders and the wait below holds until
                // the next signal.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    LoadDialogMessage();
                });
                this._loadDialogMessageWaiter.WaitOne();
            }
        }

        /// <summary>
        /// 订阅界面需要的事件
        /// </summary>
        private void SubscribeEvents()
        {
            _eventAggregator.GetEvent<ShellClosingEvent>().Subscribe(
                            this.OnShellClosing, ThreadOption.UIThread);
            _eventAggregator.GetEvent<DialogMessagePushedEvent>().Subscribe(
                     this.OnMessagePushed, ThreadOption.UIThread);
            _eventAggregator.GetEvent<DialogMessageRemovedEvent>().Subscribe(
                     this.OnMessageRemoved, ThreadOption.UIThread);
            _eventAggregator.GetEvent<DialogMessageTranslatedEvent>().Subscribe(
                this.OnMessageTranslated, ThreadOption.UIThread);
            _eventAggregator.GetEvent<CustomerWebpageVisitationTrackPushedEvent>().Subscribe(
                this.OnTrackPushed, ThreadOption.UIThread);
        }

        /// <summary>
        /// 加载网页，初始化界面的网页对象
        /// </summary>
        private void LoadWebViewHandler()
        {
            _javascriptExecutor = new WebView2Wrap(webView);
            // Page crashes are recorded through RunEnvironment.CreateClientException and shown to
            // the user in an error box; actions sent by page script go to
            // OnWebJavaScriptClientAction.
            _javascriptExecutor.Crashed = msg =>
            {
                RunEnvironment.CreateClientException(msg);
                MessageBox.Show(msg, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Error);
            };
            _javascriptExecutor.Action = OnWebJavaScriptClientAction;
            // The page is read from a language-specific folder next to the executable, e.g.
            // Dialog/Web_<language>/Demo.html, and the current tick count is appended as a query
            // string, so each navigation uses a distinct URL.
            var webRoot = System.IO.Path.Combine(_programRoot, "Dialog/Web_" + ServiceUnity.ConfigurationService.Language);
            _javascriptExecutor.Navigate($"{webRoot}/Demo.html?{DateTime.Now.Ticks}");
        }

        /// <summary>
        /// 设置界面需要显示的会话
        /// </summary>
        public void SetSession(SessionContext session)
        {
            // The binding is always stored, but rendering waits until the page has sent LOADED;
            // that handler then calls LoadDialogMessage for whatever session is bound at that
            // time.
            _bindingSessionContext = session;
            if (_firstLoad == false)
            {
                return;
            }
            LoadDialogMessage();
        }

        /// <summary>
        /// 清除绑定的会话
        /// </summary>
        public void ClearSession()
        {
            _bindingSessionContext = null;
            this.ClearMessageView();
            this.txtLoading.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 加载对话消息
        /// </summary>
        private void LoadDialogMessage()
        {
            // Three outcomes: with nothing bound the page is cleared; if both loads have already
            // succeeded it renders at once; otherwise it starts loading and hands the waiting to
            // the worker thread.
            var sessionContext = _bindingSessionContext;
            if (sessionContext == null)
            {
                this.ClearMessageView();
                txtLoading.Visibility = Visibility.Collapsed;
                return;
            }
            if (sessionContext.CustomerContext.HistorySessionListLoadSuccessful &&
                sessionContext.DialogMessageLoadedSuccessful)
            {
                this.LoadDialogMessage(sessionContext);
                return;
            }
            this.txtLoading.Visibility = Visibility.Visible;
            // Both loads are started even if one of them has already succeeded. Set wakes the
            // worker, which polls the loading flags every 100 ms and calls back here once both
            // have cleared.
            sessionContext.CustomerContext.LoadHistorySession();
            sessionContext.LoadDialogMessage();
            _loadDialogMessageWaiter.Set();
        }

        /// <summary>
        /// 加载对话消息
        /// </summary>
        private void LoadDialogMessage(SessionContext sessionContext)
        {
            txtLoading.Visibility = Visibility.Visible;
            this.ClearMessageView();

            // Holds the ids of history sessions already added, so the same sessions are skipped in
            // the service's list. Example: history sessions A and B, and service sessions A, B and
            // C, add the messages of A, then B, then only C.
            var hashSet = new List<Guid>();
            foreach (var item in sessionContext.CustomerContext.HistorySessionList)
            {
                hashSet.Add(item.Id);
                this.LoadDialogMessage(item.DialogMessage);
            }
            var sessionList = _sessionService.GetSessionListByCustomer(sessionContext.CustomerContext.CustomerId);
            foreach (var item in sessionList)
            {
                if (hashSet.Contains(item.Id))
                {
                    continue;
                }
                this.LoadDialogMessage(item.DialogMessageList.Values.ToList());
            }

            // Sorting after gathering merges messages from all sessions into one timeline by
            // SentTime, whichever list they came from.
            _dialogMessageList = _dialogMessageList.OrderBy(t => t.SentTime).ToList();
            _javascriptExecutor.ExecuteScriptWithJsonAsync("loadChatMessageList", _dialogMessageList);
            // When the customer has further history, a page script is run that prepends html to
            // the #chatMain element.
            if (sessionContext.CustomerContext.MoreHistorySessionList)
            {
                _javascriptExecutor.ExecuteScriptAsync("$('#chatMain').prepend(html)");
            }
            txtLoading.Visibility = Visibility.Collapsed;
            // If the binding changed while this render ran, start again for the new session, or
            // clear the page if the binding is now null.
            if (sessionContext != _bindingSessionContext)
            {
                this.LoadDialogMessage();
            }
        }

        /// <summary>
        /// 清除窗口中显示的消息
        /// </summary>
        private void ClearMessageView()
        {
            // Before LOADED no page script exists to receive clearMessageAll. The buffer is empty
            // then anyway, because the loaders below also add nothing before LOADED.
            if (_firstLoad == false)
            {
                return;
            }
            if (ServiceUnity.EnvironmentService.ShellView.IsClosing)
            {
                return;
            }
            _dialogMessageList.Clear();
            _javascriptExecutor.ExecuteScriptAsync("clearMessageAll");
        }

        /// <summary>
        /// 加载对话
        /// </summary>
        private void LoadDialogMessage(List<DialogMessage> list)
        {
            // These loaders only fill the _dialogMessageList buffer, and nothing reaches the page
            // until the caller sends the sorted list. Null and empty lists add nothing.
            if (_firstLoad == false)
            {
                return;
            }
            if (list == null || list.Count == 0)
            {
                return;
            }
            // AutoMapper converts each stored message into the display DTO that the page scripts
            // receive.
            var dtoList = _mapper.Map<List<DialogMessageShowDto>>(list.ToList());
            _dialogMessageList.AddRange(dtoList);
        }

        private void LoadDialogMessage(List<DialogMessageOutDto> list)
        {
            if (_firstLoad == false)
            {
                return;
            }
            if (list == null || list.Count == 0)
            {
                return;
            }
            // Same as the overload above, for the DialogMessageOutDto lists that come from the
            // session service.
            var dtoList = _mapper.Map<List<DialogMessageShowDto>>(list);
            _dialogMessageList.AddRange(dtoList);
        }

        /// <summary>
        /// A pushed message goes straight to the page through appendShowMessage and is not added to
        /// _dialogMessageList; that buffer is rebuilt on the next full render.
        /// </summary>
        private void AddDialogMessage(DialogMessage c)
        {
            if (_firstLoad == false)
            {
                return;
            }
            if (c == null)
            {
                return;
            }
            var dto = _mapper.Map<DialogMessageShowDto>(c);
            _javascriptExecutor.ExecuteScriptWithJsonAsync("appendShowMessage", dto);
        }

        private void RemoveDialogMessage(Guid messageId)
        {
            if (_firstLoad == false)
            {
                return;
            }
            // The id is sent to removeShowChatMessage in its default string form.
            _javascriptExecutor.ExecuteScriptAsync("removeShowChatMessage", messageId.ToString());
        }

        private void UpdateDialogMessageTranslated(DialogMessageTranslatedEventArgs data)
        {
            if (_firstLoad == false)
            {
                return;
            }
            // The event arguments themselves are serialized as JSON and passed to
            // receiveTranslatedChatMessage.
            _javascriptExecutor.ExecuteScriptWithJsonAsync("receiveTranslatedChatMessage", data);
        }

        private void UpdateVisitationTrack(CustomerWebpageVisitationTrack c)
        {
            if (_firstLoad == false)
            {
                return;
            }
            if (c == null)
            {
                return;
            }
            _javascriptExecutor.ExecuteScriptWithJsonAsync("appendShowTrackMessage", c);
        }

        /// <summary>
        /// Pushed messages are matched by SessionContext reference, so a message for another
        /// session of the same customer is not shown live.
        /// </summary>
        private void OnMessagePushed(DialogMessagePushedEventArgs e)
        {
            if (_bindingSessionContext == null)
            {
                return;
            }
            if (_bindingSessionContext != e.SessionContext)
            {
                return;
            }
            this.AddDialogMessage(e.Message);
        }

        /// <summary>
        /// Removals and translations are matched by customer id instead, so they apply to any
        /// session of the bound customer.
        /// </summary>
        private void OnMessageRemoved(DialogMessageRemovedEventArgs e)
        {
            if (_bindingSessionContext == null ||
                _bindingSessionContext.CustomerContext.CustomerId != e.CustomerId)
            {
                return;
            }
            this.RemoveDialogMessage(e.DialogMessageId);
        }

        private void OnMessageTranslated(DialogMessageTranslatedEventArgs e)
        {
            if (_bindingSessionContext == null ||
                _bindingSessionContext.CustomerContext.CustomerId != e.CustomerId)
            {
                return;
            }
            this.UpdateDialogMessageTranslated(e);
        }

        /// <summary>
        /// Tracks are matched by CustomerContext reference.
        /// </summary>
        private void OnTrackPushed(CustomerWebpageVisitationTrackPushedEventArgs e)
        {
            if (_bindingSessionContext == null)
            {
                return;
            }
            if (_bindingSessionContext.CustomerContext != e.CustomerContext)
            {
                return;
            }
            this.UpdateVisitationTrack(e.Track);
        }

        /// <summary>
        /// Disposes the web view wrapper, then sets the flag before signalling the waiter, so the
        /// worker thread sees _isDisposed as soon as it wakes and exits.
        /// </summary>
        private void OnShellClosing(ShellClosingEventArgs e)
        {
            _javascriptExecutor.Dispose();
            _isDisposed = true;
            _loadDialogMessageWaiter.Set();
        }

        /// <summary>
        /// Handles actions sent by page script. Unknown types are ignored, as are Guid actions
        /// whose data does not parse; the three Guid viewers receive the session bound at that
        /// moment.
        /// </summary>
        private void OnWebJavaScriptClientAction(string type, string data)
        {
            switch (type)
            {
                case "LOADED":
                    // This is the only place _firstLoad becomes true, and that flag enables every
                    // page update in this class.
                    _firstLoad = true;
                    LoadDialogMessage();
                    return;
                case "OPEN_IMAGE":
                    var window = new ImageView();
                    window.Show();
                    window.ShowImage(data);
                    return;
                case "OPEN_DIALOGMESSAGEIMAGE":
                    if (Guid.TryParse(data, out var id1) == false)
                    {
                        return;
                    }
                    DialogMessageImageView.Show(_bindingSessionContext, id1);
                    return;
                case "OPEN_DIALOGMESSAGEFILE":
                    if (Guid.TryParse(data, out var id2) == false)
                    {
                        return;
                    }
                    DialogMessageFileView.Show(_bindingSessionContext, id2);
                    return;
                case "OPEN_DIALOGMESSAGE":
                    if (Guid.TryParse(data, out var id3) == false)
                    {
                        return;
                    }
                    DialogMessageView.Show(_bindingSessionContext, id3);
                    return;
                case "OPEN_FILEPATH":
                    // Only absolute http or https URLs and existing local, non-UNC files or
                    // folders are handed to the shell; any exception from starting the process is
                    // swallowed.
                    if (IsOpenablePath(data) == false)
                    {
                        return;
                    }
                    try
                    {
                        Process.Start(new ProcessStartInfo(data) { UseShellExecute = true });
                    }
                    catch { }
                    return;
            }
        }

        /// <summary>
        /// 判断是否为可打开的网址（http/https）或本机已存在的文件、目录
        /// </summary>
        private static bool IsOpenablePath(string data)
        {
            if (string.IsNullOrWhiteSpace(data))
            {
                return false;
            }
            if (Uri.TryCreate(data, UriKind.Absolute, out var uri) == false)
            {
                return false;
            }
            if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
            {
                return true;
            }
            return uri.IsFile && uri.IsUnc == false &&
                (File.Exists(uri.LocalPath) || Directory.Exists(uri.LocalPath));
        }


        #region 字段信息
        //服务
        private readonly Prism.Events.IEventAggregator _eventAggregator;

        private readonly LocalContextService _localContext;
        private readonly SessionContextService _sessionService;
        private readonly ConfigurationService _configurationService = ServiceUnity.ConfigurationService;

        //控件数据
        private List<DialogMessageShowDto> _dialogMessageList = new List<DialogMessageShowDto>();

        //界面绑定的数据
        private bool _isDisposed = false;//是否已释放资源
        private IMapper _mapper = null!;
        /// <summary>
        /// Read by both the worker thread and the UI thread; null means no session is shown.
        /// </summary>
        private SessionContext _bindingSessionContext;
        private bool _firstLoad = false;
        private Thread _loadDialogMessageTask;
        /// <summary>
        /// Starts unsignalled. Each Set releases one WaitOne in the worker, and a Set made before
        /// the worker waits stays pending until it does.
        /// </summary>
        private readonly AutoResetEvent _loadDialogMessageWaiter = new AutoResetEvent(false);
        /// <summary>
        /// Folder of the running executable, used as the base of the page path.
        /// </summary>
        private string _programRoot = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule!.FileName)!;
        private WebView2Wrap _javascriptExecutor;

        #endregion
    }
}
