/*
 * A WPF window that shows one dialog message, with file details for file messages and a button to
 * remove the message. The static Show keeps at most one window per message id in windowCache and
 * reactivates an existing one; the window's entry is dropped when it unloads. LoadData looks for
 * the message first in the given session, then in the customer's history sessions, then in every
 * session the SessionService holds for the customer, and finally asks the server. The first hit is
 * mapped with AutoMapper to DialogMessageShowDto and passed to SetState. Removing calls the
 * session API, keeps its result in Result and closes on success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AutoMapper;
using Newtonsoft.Json;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Server.Models.Dto;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// DialogMessageFileView.xaml 的交互逻辑
    /// </summary>
    public partial class DialogMessageFileView : Window
    {
        /// <summary>
        /// Shared by all windows and keyed by message id; entries are added in Show and removed in
        /// Control_Unloaded.
        /// </summary>
        private static Dictionary<Guid, DialogMessageFileView> windowCache = new Dictionary<Guid, DialogMessageFileView>();

        private readonly IMapper Mapper = ServiceUnity.Mapper;
        private readonly SessionContextService SessionService = ServiceUnity.SessionService;

        /// <summary>
        /// 会话上下文
        /// </summary>
        public SessionContext SessionContext { get; set; }
        /// <summary>
        /// 对话Id
        /// </summary>
        public Guid DialogMessageId { get; set; }
        /// <summary>
        /// 撤回结果
        /// </summary>
        public ApiRequestResult<RemoveDialogMessageResult> Result { get; set; }

        private SessionApi SessionApi = ApiUnity.Instance.Session;

        /// <summary>
        /// 构造函数
        /// </summary>
        public DialogMessageFileView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示窗口
        /// </summary>
        /// <param name="sessionContext"></param>
        /// <param name="dialogMessageId"></param>
        public static void Show(SessionContext sessionContext, Guid dialogMessageId)
        {
            // An open window for this message is shown again, restored from minimized and brought
            // to front instead of creating a second one.
            if (windowCache.ContainsKey(dialogMessageId))
            {
                var dialog = windowCache[dialogMessageId];
                dialog.Show();
                dialog.WindowState = WindowState.Normal;
                dialog.Activate();
                return;
            }
            var view = new DialogMessageFileView();
            view.SessionContext = sessionContext;
            view.DialogMessageId = dialogMessageId;
            // Added before Show, so a repeat call while this window loads finds it.
            windowCache.Add(dialogMessageId, view);
            view.Show();
        }


        private void Control_Loaded(object sender, RoutedEventArgs e)
        {
            LoadData();
        }


        private void Control_Unloaded(object sender, EventArgs e)
        {
            // Removing the entry lets a later Show for this id build a fresh window.
            if (windowCache.ContainsKey(this.DialogMessageId))
            {
                windowCache.Remove(this.DialogMessageId);
            }
        }

        private void LoadData()
        {
            DialogMessageShowDto curDialogMessage = null;
            // Without a SessionContext all local lookups are skipped and only the server request
            // below runs.
            if (this.SessionContext != null)
            {
                if (this.SessionContext.DialogMessageList.Contains(this.DialogMessageId))
                {
                    var dialogMessage = this.SessionContext.DialogMessageList[this.DialogMessageId];
                    curDialogMessage = Mapper.Map<DialogMessageShowDto>(dialogMessage);
                    this.SetState(curDialogMessage);
                }

                // Second step: the customer's history sessions, stopping at the first list holding
                // the id.
                if (curDialogMessage == null)
                {
                    var customerContext = this.SessionContext.CustomerContext;
                    DialogMessageOutDto curDialog = null;
                    foreach (var item in customerContext.HistorySessionList)
                    {
                        if (item.DialogMessage != null)
                        {
                            curDialog = item.DialogMessage.FirstOrDefault(a => a.Id == this.DialogMessageId);
                            if (curDialog != null)
                            {
                                break;
                            }
                        }

                    }
                    if (curDialog != null)
                    {
                        curDialogMessage = Mapper.Map<DialogMessageShowDto>(curDialog);
                        this.SetState(curDialogMessage);
                    }
                    else
                    {
                        // Third step: every session of the customer; the check in the outer loop
                        // stops it after the inner break finds a match.
                        var customerUS = this.SessionService.GetSessionListByCustomer(customerContext.CustomerId);
                        foreach (var sessionContext in customerUS)
                        {
                            if (curDialogMessage != null) break;
                            foreach (var item in sessionContext.DialogMessageList)
                            {
                                if (item.Value.Id == this.DialogMessageId)
                                {
                                    curDialogMessage = Mapper.Map<DialogMessageShowDto>(item.Value);
                                    this.SetState(curDialogMessage);
                                    break;
                                }
                            }
                        }
                    }
                }
            }


            // Last step: the server; on failure a warning is shown and the window stays without
            // data.
            if (curDialogMessage == null)
            {
                var result = this.SessionApi.GetDialogMessage(this.DialogMessageId);
                if (!result.Successful)
                {
                    MessageBox.Show(result.Message, Melverix.Linkup.Languages.CommonLanguage.Current.Error, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                var dialogMessage2 = result.NormalResult.Data;
                curDialogMessage = Mapper.Map<DialogMessageShowDto>(dialogMessage2);
                this.SetState(curDialogMessage);
            }
        }

        private void SetState(DialogMessageShowDto dialogMessage)
        {
            // Set before the type check, so the Remove button follows the removed flag for every
            // message type.
            this.btnRemove.IsEnabled = !dialogMessage.Removed;

            // Only file messages carry a content payload this window can show.
            if (dialogMessage.Type != Infrastructure.EnumDialogType.File)
            {
                return;
            }
            // Content holds JSON for DialogMessageContent_File; the grid binds to the parsed
            // object.
            var content = JsonConvert.DeserializeObject<DialogMessageContent_File>(dialogMessage.Content);

            this.dialogMessageGrid.DataContext = content;
            // The size is shown as stored with "KB" appended, so 120 becomes "120KB".
            this.txtSize.Text = content.Size.ToString() + "KB";

        }

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            // Disabled before the request so a second click cannot send it again.
            this.btnRemove.IsEnabled = false;
            RemoveDialogMessageArgs args = new RemoveDialogMessageArgs();
            args.DialogMessageId = this.DialogMessageId;
            // SessionId is sent only when the message is in the current session's list; otherwise
            // only the message id is passed.
            if (this.SessionContext != null && this.SessionContext.DialogMessageList.Contains(this.DialogMessageId))
            {
                args.SessionId = this.SessionContext.Id;
            }


            // Result stays on the window after it closes.
            this.Result = this.SessionApi.RemoveDialogMessage(args);
            if (!this.Result.Successful)
            {
                MessageBox.Show(this.Result.Message, Melverix.Linkup.Languages.CommonLanguage.Current.Error, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            this.Close();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
