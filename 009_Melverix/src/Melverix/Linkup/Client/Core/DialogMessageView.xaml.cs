/*
 * Shows one dialog message inside a WebView2 page. For customer messages, it lets the user pick
 * source and target languages to translate the message or clear its translation through the
 * session API. The static Show keeps one window per message id. On Loaded, LoadWeb navigates to a
 * local HTML page, and Refresh returns until the page sends WebContentLoaded through
 * PerformAction, which sets _webContentLoaded and calls Refresh again. Refresh finds the message,
 * Fill pushes it to the page with the dialogMessageShowChanged script, and later translation
 * results update the same _dialogMessageShow and are pushed the same way.
 */
using AutoMapper;
using Microsoft.Web.WebView2.Wpf;
using Newtonsoft.Json;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Web;
using System.Windows;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// DialogMessageView.xaml 的交互逻辑
    /// </summary>
    public partial class DialogMessageView : Window
    {
        /// <summary>
        /// Shared by all instances and keyed by message id; entries leave only in Window_Closed.
        /// </summary>
        private static readonly Dictionary<Guid, DialogMessageView> _dialogMessageItemWindowDict;

        private static readonly SessionApi _sessionApi;

        private static readonly TranslationService _translationService;

        /// <summary>
        /// Runs once, before the first use of the type, so the dictionary, API and translation
        /// service are shared by every window.
        /// </summary>
        static DialogMessageView()
        {
            _dialogMessageItemWindowDict = new Dictionary<Guid, DialogMessageView>();
            _sessionApi = ApiUnity.Instance.Session;
            _translationService = ServiceUnity.Translation;
        }

        #region 属性

        public SessionContext SessionContext { get; set; }

        /// <summary>
        /// 对话消息标识
        /// </summary>
        public Guid DialogMessageId { get; set; }

        public ApiRequestResult<RemoveDialogMessageResult> Result { get; set; }

        #endregion

        private readonly IMapper _mapper = ServiceUnity.Mapper;
        private readonly SessionContextService _sessionContextService = ServiceUnity.SessionService;
        /// <summary>
        /// Set only by the page's WebContentLoaded action; until then Refresh returns at once.
        /// </summary>
        private bool _webContentLoaded = false;
        private WebView2Wrap _webview2;
        private DialogMessageShowDto _dialogMessageShow;
        /// <summary>
        /// False until the first Fill completes; ToolbarLanguages checks it so that the combo box
        /// selections made by Fill itself do not trigger translate or clear calls.
        /// </summary>
        private bool _initialized = false;
        /// <summary>
        /// Directory of the running executable, used to locate the bundled HTML page.
        /// </summary>
        private string _dir = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);

        public DialogMessageView()
        {
            this.InitializeComponent();
            // 绑定
            this.comboBoxOriginalLanguages.DisplayMemberPath = "Name";
            this.comboBoxOriginalLanguages.ItemsSource = _translationService.OriginalLanguages;
            this.comboBoxOriginalLanguages.SelectedIndex = 0;
            this.comboBoxTranslationLanguages.DisplayMemberPath = "Name";
            this.comboBoxTranslationLanguages.ItemsSource = _translationService.TargetLanguages;
            this.comboBoxTranslationLanguages.SelectedIndex = 0;
        }

        /// <summary>
        /// An open window for the id is restored and activated; otherwise a new one is created,
        /// given its context and id, registered and shown.
        /// </summary>
        public static void Show(SessionContext sessionContext, Guid dialogMessageId)
        {
            if (_dialogMessageItemWindowDict.ContainsKey(dialogMessageId))
            {
                DialogMessageView w = _dialogMessageItemWindowDict[dialogMessageId];
                w.Show();
                w.WindowState = WindowState.Normal;
                w.Activate();
            }
            else
            {
                var w = new DialogMessageView();
                w.SessionContext = sessionContext;
                w.DialogMessageId = dialogMessageId;
                _dialogMessageItemWindowDict.Add(dialogMessageId, w);
                w.Show();
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // LoadWeb must run first because Refresh and Fill use _webview2; this Refresh call
            // normally returns early, and the real load happens when the page reports
            // WebContentLoaded.
            this.LoadWeb();
            this.Refresh();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            if (_dialogMessageItemWindowDict.ContainsKey(this.DialogMessageId))
            {
                _dialogMessageItemWindowDict.Remove(this.DialogMessageId);
            }
            // _webview2 is created in LoadWeb during Loaded, so it exists by the time a shown
            // window closes.
            _webview2.Dispose();
        }

        private void LoadWeb()
        {
            _webview2 = new Controls.WebView2Wrap(this.webView);
            // A crash of the web content is recorded through RunEnvironment.CreateClientException
            // and reported to the user.
            _webview2.Crashed = (msg) =>
            {
                RunEnvironment.CreateClientException(msg);
                MessageBox.Show(msg, Languages.ShellLanguage.Current.ClientCoreDialogMessageViewWarning, MessageBoxButton.OK, MessageBoxImage.Error);
            };
            // Messages sent from the page are routed to PerformAction.
            _webview2.Action = this.PerformAction;

            var htmlPath = Path.Combine(_dir, @"Plugins\DialogMessageContent_Text\WebPageContent\index.html");
            // The rnd query value, built from the current tick count, makes each navigation URL
            // distinct.
            _webview2.Navigate($"file:///{htmlPath}?rnd={DateTime.Now.Ticks.ToString()}");
        }
        

        /// <summary>
        /// Lookup order: current session, then customer history sessions, then the customer's other
        /// sessions from the session service, then the server. It stops at the first match, so Fill
        /// runs once per call.
        /// </summary>
        private void Refresh()
        {
            if (!_webContentLoaded) { return; }
            DialogMessageShowDto dialogMessageShow = null;
            if (this.SessionContext != null)
            {
                if (this.SessionContext.DialogMessageList.Contains(this.DialogMessageId))
                {
                    // 从当前
                    DialogMessage dialogMessage = this.SessionContext.DialogMessageList[this.DialogMessageId];
                    dialogMessageShow = _mapper.Map<DialogMessageShowDto>(dialogMessage);
                    this.Fill(dialogMessageShow);
                }

                if (dialogMessageShow == null)
                {
                    // 查找客户的全部会话
                    // 查找对应的对话消息
                    var customer = this.SessionContext.CustomerContext;
                    DialogMessageOutDto dialogMessageOutDto = null;
                    foreach (var item in customer.HistorySessionList)
                    {
                        if (item.DialogMessage == null) { continue; }
                        dialogMessageOutDto = item.DialogMessage
                            .FirstOrDefault(o => o.Id == this.DialogMessageId);
                        if (dialogMessageOutDto != null)
                        {
                            break;
                        }
                    }

                    if (dialogMessageOutDto != null)
                    {
                        dialogMessageShow = _mapper.Map<DialogMessageShowDto>(dialogMessageOutDto);
                        this.Fill(dialogMessageShow);
                    }
                    else
                    {
                        foreach (var sessionContextItem in _sessionContextService.GetSessionListByCustomer(customer.CustomerId))
                        {
                            // Ends the outer loop after the inner loop has found and filled the
                            // message.
                            if (dialogMessageShow != null) { break; }
                            foreach (var dialogMessageItem in sessionContextItem.DialogMessageList)
                            {
                                if (dialogMessageItem.Value.Id == this.DialogMessageId)
                                {
                                    dialogMessageShow = _mapper.Map<DialogMessageShowDto>(dialogMessageItem.Value);
                                    this.Fill(dialogMessageShow);
                                    break;
                                }
                            }
                        }
                    }

                }
            }

            if (dialogMessageShow == null)
            {
                // 远程获取
                ApiRequestResult<DialogMessageOutDto> getResult = _sessionApi.GetDialogMessage(this.DialogMessageId);
                // On failure only a notice is shown; the page keeps whatever it showed before.
                if (!getResult.Successful)
                {
                    MessageBox.Show(getResult.Message, Languages.ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                dialogMessageShow = _mapper.Map<DialogMessageShowDto>(getResult.NormalResult.Data);
                this.Fill(dialogMessageShow);
            }
        }

        /// <summary>
        /// Stores the message as the working copy for translation, sets toolbar and button
        /// visibility by sender, selects the message's languages in the combo boxes and pushes the
        /// whole DTO to the page as JSON.
        /// </summary>
        private void Fill(DialogMessageShowDto dialogMessageShow)
        {
            _dialogMessageShow = dialogMessageShow;
            // 是翻译，可以录入修改翻译
            if (dialogMessageShow.CustomerId != default(Guid?)
                && dialogMessageShow.CustomerId != Guid.Empty)
            {
                // Customer message: removal is hidden, and the translation toolbar is shown only
                // when translation is enabled in RunEnvironment.
                this.btnRemove.Visibility = Visibility.Collapsed;
                var translationRunning = RunEnvironment.Environment.Translation;
                if (translationRunning)
                {
                    this.toolbarTranslation.Visibility = Visibility.Visible;
                }
            }
            if (dialogMessageShow.StaffId != default(Guid?)
               && dialogMessageShow.StaffId != Guid.Empty)
            {
                // Staff message: removal is offered but disabled once Removed is set, and the
                // toolbar is hidden. This check runs after the customer one, so it decides the
                // outcome if both ids are set; with neither set, the XAML defaults stay.
                this.btnRemove.Visibility = Visibility.Visible;
                this.toolbarTranslation.Visibility = Visibility.Collapsed;
                this.btnRemove.IsEnabled = !dialogMessageShow.Removed;
            }
            // 原文
            var originalLanguage = _translationService.OriginalLanguages.FirstOrDefault(c => c.Value == dialogMessageShow.ContentLanguage);
            if (originalLanguage != null)
            {
                this.comboBoxOriginalLanguages.SelectedValue = originalLanguage;
            }
            // 翻译文
            var translationLanguage = _translationService.TargetLanguages.FirstOrDefault(c => c.Value == dialogMessageShow.TranslatedContentLanguage);
            if (translationLanguage != null)
            {
                this.comboBoxTranslationLanguages.SelectedValue = translationLanguage;
            }
            // The page receives the DTO under the dialogMessageShowChanged name; the call is not
            // awaited.
            this._webview2.ExecuteScriptWithJsonAsync("dialogMessageShowChanged", dialogMessageShow);
            // Set last, so SelectionChanged events raised by the SelectedValue assignments above
            // are ignored during the first Fill.
            _initialized = true;
        }

        /// <summary>
        /// Reacts to a change in either combo box. It does nothing before the first Fill, when
        /// either selection is missing, or when both selections already equal the message's
        /// ContentLanguage and TranslatedContentLanguage. An empty target Value means clearing the
        /// translation; otherwise the message is translated from the chosen source to the chosen
        /// target, and on success the local copy is updated and sent to the page again.
        /// </summary>
        private void ToolbarLanguages()
        {
            if (this._dialogMessageShow == null || !_initialized) { return; }
            var originalLanguage = this.comboBoxOriginalLanguages.SelectedValue as LanguageItem;
            if (originalLanguage == null) { return; }
            var translationLanguage = this.comboBoxTranslationLanguages.SelectedValue as LanguageItem;
            if (translationLanguage == null) { return; }

            // 判断
            if (originalLanguage.Value == this._dialogMessageShow.ContentLanguage
                && translationLanguage.Value == this._dialogMessageShow.TranslatedContentLanguage)
            {
                return;
            }

            // 清除翻译
            if (string.IsNullOrEmpty(translationLanguage.Value))
            {
                var args = new ClearDialogMessageTranslatedContentArgs()
                {
                    SessionId = this._dialogMessageShow.SessionId,
                    DialogMessageId = this._dialogMessageShow.Id
                };
                var clearResult = _sessionApi.ClearDialogMessageTranslatedContent(args);
                if (clearResult.Successful)
                {
                    this._dialogMessageShow.Translated = false;
                    this._dialogMessageShow.ContentLanguage = originalLanguage.Value;
                    this._dialogMessageShow.TranslatedContent = null;
                    this._dialogMessageShow.TranslatedContentLanguage = null;
                    this._webview2.ExecuteScriptWithJsonAsync("dialogMessageShowChanged", this._dialogMessageShow);
                }
                else
                {
                    MessageBox.Show($"{Languages.ShellLanguage.Current.Core_DialogMessageView_ClearTranslationFailed}。{clearResult.Message}",
                        Languages.ShellLanguage.Current.Notice,
                        MessageBoxButton.OK, MessageBoxImage.Error);
                }

                return;
            }

            // No translate request is sent for a message with empty Content.
            if (string.IsNullOrEmpty(this._dialogMessageShow.Content)) { return; }

            var transArgs = new TranslateDialogMessageArgs()
            {
                SessionId = this._dialogMessageShow.SessionId,
                DialogMessageId = this._dialogMessageShow.Id,
                From = originalLanguage.Value,
                To = translationLanguage.Value
            };
            var result = _sessionApi.TranslateDialogMessage(transArgs);
            if (result.Successful)
            {
                this._dialogMessageShow.Translated = true;
                this._dialogMessageShow.ContentLanguage = originalLanguage.Value;
                // Only the translated text comes from the server; the language fields are taken
                // from the combo boxes.
                this._dialogMessageShow.TranslatedContent = result.NormalResult.Data.TranslatedContent;
                this._dialogMessageShow.TranslatedContentLanguage = translationLanguage.Value;

                this._webview2.ExecuteScriptWithJsonAsync("dialogMessageShowChanged", this._dialogMessageShow);
            }
            else
            {
                MessageBox.Show($"{Languages.ShellLanguage.Current.Core_DialogMessageView_TranslateFailed}。{result.Message}",
                    Languages.ShellLanguage.Current.Notice,
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void OriginalLanguages_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.ToolbarLanguages();
        }

        private void TranslationLanguages_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.ToolbarLanguages();
        }

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            // Disabled before the synchronous remove call, so a second click cannot send another
            // request.
            this.btnRemove.IsEnabled = false;
            var args = new RemoveDialogMessageArgs();
            args.DialogMessageId = this.DialogMessageId;
            // SessionId is included only when the message is in this window's own session.
            if (this.SessionContext != null
                && this.SessionContext.DialogMessageList.Contains(this.DialogMessageId))
            {
                args.SessionId = this.SessionContext.Id;
            }
            this.Result = _sessionApi.RemoveDialogMessage(args);
            if (!this.Result.Successful)
            {
                MessageBox.Show(this.Result.Message, Languages.ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            this.Close();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 提供给Js交互产生的动作
        /// </summary>
        /// <param name="action"></param>
        /// <param name="actionArgument"></param>
        private void PerformAction(string action, string actionArgument)
        {
            // Action names not handled below are ignored.
            switch (action)
            {
                case "WebContentLoaded":
                    _webContentLoaded = true;
                    // The page is now ready, so this Refresh performs the actual lookup and fill.
                    this.Refresh();
                    break;
                case "OpenExternalLink":
                    Uri uri;
                    // Only absolute http, https and mailto URIs are opened; anything else is
                    // dropped.
                    if (!Uri.TryCreate(actionArgument, UriKind.Absolute, out uri)
                        || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps && uri.Scheme != Uri.UriSchemeMailto))
                    {
                        break;
                    }
                    try
                    {
                        // Any exception from Process.Start is swallowed, so a link that cannot be
                        // opened fails silently.
                        Process.Start(new ProcessStartInfo(actionArgument));
                    }
                    catch
                    {
                    }
                    break;
            }
        }
    }
}
