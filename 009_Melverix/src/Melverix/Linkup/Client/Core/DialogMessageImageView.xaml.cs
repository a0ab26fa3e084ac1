/*
 * Shows a single image-type dialog message in its own window, with a remove button. The static
 * Show entry point keeps one window per message id: it reuses an open window, or creates one and
 * sets SessionContext and DialogMessageId before showing it. Those two properties must be set
 * before the Loaded event, because Window_Loaded calls Refresh, which finds the message in local
 * session data or on the server and hands it to Fill. Window_Closed drops the window from the
 * shared dictionary, and btnRemove_Click asks the server to remove the message.
 */
using AutoMapper;
using Newtonsoft.Json;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// DialogMessageImageView.xaml 的交互逻辑
    /// </summary>
    public partial class DialogMessageImageView : Window
    {
        /// <summary>
        /// Services are taken from ServiceUnity when each window is constructed; _mapper turns
        /// entity and DTO types into DialogMessageShowDto.
        /// </summary>
        private readonly IMapper _mapper = ServiceUnity.Mapper;
        private readonly SessionContextService _sessionContextService = ServiceUnity.SessionService;

        /// <summary>
        /// Shared by every instance and keyed by message id, so a second Show for the same id
        /// brings up the existing window instead of opening another; entries are removed only in
        /// Window_Closed.
        /// </summary>
        private static readonly Dictionary<Guid, DialogMessageImageView> _dialogMessageWindowDict = new Dictionary<Guid, DialogMessageImageView>();

        private SessionApi _sessionApi = ApiUnity.Instance.Session;

        public static void Show(SessionContext sessionContext, Guid dialogMessageId)
        {
            // Reuse path: Show makes a hidden window visible again, Normal restores a minimized
            // one, and Activate brings it to the front; the SessionContext passed in is not
            // applied to an existing window.
            if (_dialogMessageWindowDict.ContainsKey(dialogMessageId))
            {
                DialogMessageImageView w = _dialogMessageWindowDict[dialogMessageId];
                w.Show();
                w.WindowState = WindowState.Normal;
                w.Activate();
            }
            else
            {
                var w = new DialogMessageImageView();
                w.SessionContext = sessionContext;
                w.DialogMessageId = dialogMessageId;
                _dialogMessageWindowDict.Add(dialogMessageId, w);
                w.Show();
            }
        }



        #region 属性

        public SessionContext SessionContext { get; set; }

        /// <summary>
        /// 对话消息标识
        /// </summary>
        public Guid DialogMessageId { get; set; }

        /// <summary>
        /// Holds the last removal response; it is set in btnRemove_Click and stays readable on the
        /// instance after the window closes.
        /// </summary>
        public ApiRequestResult<RemoveDialogMessageResult> Result { get; set; }


        #endregion
        

        public DialogMessageImageView()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Refresh();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Removing the entry makes a later Show for this id build a fresh window, since WPF
            // cannot show a closed window again.
            if (_dialogMessageWindowDict.ContainsKey(this.DialogMessageId))
            {
                _dialogMessageWindowDict.Remove(this.DialogMessageId);
            }
        }

        /// <summary>
        /// Looks the message up in this order: the current session's DialogMessageList, then the
        /// DialogMessage arrays of the customer's history sessions, then the DialogMessageList of
        /// each session the session service holds for that customer, and finally the server. Each
        /// stage runs only while dialogMessage is still null, so Fill is called once, for the first
        /// match.
        /// </summary>
        private void Refresh()
        {
            DialogMessageShowDto dialogMessage = null;
            if (this.SessionContext != null)
            {
                if (this.SessionContext.DialogMessageList.Contains(this.DialogMessageId))
                {
                    var entity = this.SessionContext.DialogMessageList[this.DialogMessageId];
                    dialogMessage = _mapper.Map<DialogMessageShowDto>(entity);
                    this.Fill(dialogMessage);
                }
                if (dialogMessage == null)
                {
                    // 查找客户的全部会话
                    // 查找对应的对话消息
                    var customer = this.SessionContext.CustomerContext;
                    DialogMessageOutDto dialogMessageOutDto = null;
                    // Stops at the first history session containing the id; sessions whose
                    // DialogMessage array is null are skipped.
                    foreach (var sessionItem in customer.HistorySessionList)
                    {
                        if (sessionItem.DialogMessage == null) { continue; }
                        dialogMessageOutDto = sessionItem.DialogMessage
                            .FirstOrDefault(o => o.Id == this.DialogMessageId);
                        if (dialogMessageOutDto != null)
                        {
                            break;
                        }
                    }
                    if (dialogMessageOutDto != null)
                    {
                        dialogMessage = _mapper.Map<DialogMessageShowDto>(dialogMessageOutDto);
                        this.Fill(dialogMessage);
                    }
                    else
                    {
                        foreach (var sessionContextItem in _sessionContextService.GetSessionListByCustomer(customer.CustomerId))
                        {
                            // The inner break leaves only the inner loop, so this check ends the
                            // outer loop once a match has been filled.
                            if (dialogMessage != null) { break; }
                            foreach (var dialogMessageItem in sessionContextItem.DialogMessageList)
                            {
                                if (dialogMessageItem.Value.Id == this.DialogMessageId)
                                {
                                    dialogMessage = _mapper.Map<DialogMessageShowDto>(dialogMessageItem.Value);
                                    this.Fill(dialogMessage);
                                    break;
                                }
                            }
                        }
                    }

                }
            }

            if (dialogMessage == null)
            {
                // 远程获取
                var getResult = _sessionApi.GetDialogMessage(this.DialogMessageId);
                // On failure the user sees the server message and the window stays open with no
                // image.
                if (!getResult.Successful)
                {
                    MessageBox.Show(getResult.Message, Languages.ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                dialogMessage = _mapper.Map<DialogMessageShowDto>(getResult.NormalResult.Data);
                this.Fill(dialogMessage);
            }
        }

        /// <summary>
        /// Sets the button state first, then loads the image only for Image messages; for any other
        /// type the image area is left empty.
        /// </summary>
        private void Fill(DialogMessageShowDto dialogMessage)
        {
            // 操作按钮
            if (dialogMessage.StaffId != null)
            {
                // The operation row is shown only when the message has a staff id.
                this.gridOp.Visibility = Visibility.Visible;
            }
            else
            {
                this.gridOp.Visibility = Visibility.Collapsed;
            }
            // A message already marked Removed cannot be removed again from this window.
            this.btnRemove.IsEnabled = !dialogMessage.Removed;
            if (dialogMessage.Type != EnumDialogType.Image) { return; }
            // Content holds JSON for DialogMessageContent_Image; its Url must be an absolute URI,
            // or the Uri constructor throws UriFormatException.
            var content = JsonConvert.DeserializeObject<DialogMessageContent_Image>(dialogMessage.Content);
            var bitmapImage = new BitmapImage();
            // BitmapImage properties such as UriSource must be set between BeginInit and EndInit.
            bitmapImage.BeginInit();
            bitmapImage.UriSource = new Uri(content.Url, UriKind.Absolute);
            bitmapImage.EndInit();
            this.image.Source = bitmapImage;
        }

        #region 事件处理

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            // Disabled before the synchronous API call, so a second click cannot issue a second
            // remove request.
            this.btnRemove.IsEnabled = false;
            var args = new RemoveDialogMessageArgs();
            args.DialogMessageId = this.DialogMessageId;
            // SessionId is sent only when the message belongs to this window's own session;
            // otherwise the request carries the message id alone.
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

        #endregion
    }
}
