/*
 * Chat panel of the active session. The constructor puts picture, file and help buttons on the
 * txtSend editor, hooks the upload panel's callbacks and subscribes to session and quick-reply
 * events; Loaded then sets the editor's Crashed and Action handlers. Typed text goes through
 * SendMessage to SessionContextService.SendDialogMessage, while picked or pasted files go through
 * UploadFile to fileUploadView, whose FileUploaded callback sends an image or file message.
 * Session activation and invalidation both swap the shown dialog and call UpdateButtonUI, which
 * needs the toolbar buttons the constructor creates.
 */
using Prism.Events;
using Prism.Regions;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Common;
using Melverix.Linkup.Infrastructure;
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Melverix.Linkup.Client.Modules.Session
{
    /// <summary>
    /// 会话聊天界面：显示激活会话的对话内容，并向激活的会话发送文本、图片和文件
    /// </summary>
    public partial class DialogView : UserControl
    {
        private readonly IRegionManager _regionManager;
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Source of ActivatedSession, read at send time rather than cached, so a message goes to
        /// whichever session is active when it is sent.
        /// </summary>
        private readonly SessionContextService _sessionService;

        /// <summary>
        /// Kept so UpdateButtonUI can enable them only with an active session; the help button is
        /// not kept and stays enabled.
        /// </summary>
        private Button _SendPictureToolbarButton;
        private Button _SendFileToolbarButton;

        public DialogView(IRegionManager regionManager, SessionContextService sessionService)
        {
            InitializeComponent();

            this._regionManager = regionManager;
            // The event aggregator is taken from ServiceUnity, not from the constructor arguments.
            this._eventAggregator = ServiceUnity.EventAggregator;
            this._sessionService = sessionService;

            btnSendMessage.Content = ShellLanguage.Current.Session_DialogView_Send;

            Uri pictureUri = new Uri("/Resources/send-picture-16.png", UriKind.Relative);
            // AddToolbarButton returns the button it adds; the lambda defers to SendPictureAction
            // so the file dialog opens only on click.
            _SendPictureToolbarButton = txtSend.AddToolbarButton(new BitmapImage(pictureUri), () => { SendPictureAction(); });

            Uri fileUri = new Uri("/Resources/send-file-16.png", UriKind.Relative);
            _SendFileToolbarButton = txtSend.AddToolbarButton(new BitmapImage(fileUri), () => { SendFileAction(); });

            Uri helpUri = new Uri("/Resources/help-yellow-24.png", UriKind.Relative);
            // Opens EditorHelpView modally with StartSession set; no reference is kept, so
            // UpdateButtonUI leaves this button enabled.
            txtSend.AddToolbarButton(new BitmapImage(helpUri), () =>
            {
                new EditorHelpView()
                {
                    StartSession = true
                }.ShowDialog();
            });

            // Each uploaded file goes to the session that is active when its upload completes.
            fileUploadView.FileUploadedCallback = FileUploaded;
            // Hides the upload panel once every queued upload finishes; UploadFile makes it
            // visible again.
            fileUploadView.AllFileCompleteCallback = () => { fileUploadView.Visibility = Visibility.Collapsed; };

            // ThreadOption.UIThread makes Prism run the handlers on the UI thread, so they can
            // touch controls whatever thread publishes the event.
            this._eventAggregator.GetEvent<SessionActivatedEvent>().Subscribe(SessionActivatedEvent_Handler, ThreadOption.UIThread);
            this._eventAggregator.GetEvent<SessionInvalidEvent>().Subscribe(SessionInvalidEvent_Handler, ThreadOption.UIThread);
            this._eventAggregator.GetEvent<QuicklyReplyPushEvent>().Subscribe(QuicklyReplyPushEvent_Handler, ThreadOption.UIThread);
        }

        /// <summary>
        /// Adds the view to the dialog region the first time, later calls only activate it.
        /// </summary>
        public void Active()
        {
            IRegion region = _regionManager.Regions[RegionNames.DialogRegion];
            // The view is added only when absent, so repeated calls never add it to the region a
            // second time.
            if (region.Views.Contains(this))
            {
                region.Activate(this);
            }
            else
            {
                region.Add(this);
            }
        }

        /// <summary>
        /// Runs UpdateButtonUI first so the buttons match the session at load; the editor handlers
        /// are assigned rather than added, so a repeated Loaded replaces them instead of doubling
        /// them.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateButtonUI();

            // An editor failure is recorded as a client exception and then shown as an error.
            txtSend.Crashed = (msg) =>
            {
                RunEnvironment.CreateClientException(msg);
                MessageBox.Show(msg, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Error);
            };

            txtSend.Action = (type) =>
            {
                // "info" is the editor's send request; a pasted file is confirmed, then uploaded.
                if (type == "info")
                {
                    this.SendMessage();
                }
                else if (type == "paste")
                {
                    var clipboardFile = ClipboardHelper.GetClipboardFile();
                    // A failure with no message returns silently; one with a message shows it as
                    // information.
                    if (!clipboardFile.Successful)
                    {
                        if (!string.IsNullOrEmpty(clipboardFile.Message))
                        {
                            MessageBox.Show(clipboardFile.Message, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                        return;
                    }

                    // ShowDialog returns a nullable bool; only true uploads, so cancelling or
                    // closing the confirm view drops the pasted file.
                    bool? confirmed = clipboardFile.IsImageFile
                        ? new SendImagesConfirmView() { ImageFilePath = clipboardFile.FilePath }.ShowDialog()
                        : new SendFilesConfirmView() { FilePath = clipboardFile.FilePath }.ShowDialog();
                    if (confirmed == true)
                    {
                        this.UploadFile(clipboardFile.FilePath);
                    }
                }
            };
        }

        private void btnSendMessage_Click(object sender, RoutedEventArgs e)
        {
            SendMessage();
        }

        /// <summary>
        /// 发送文本消息到激活的会话
        /// </summary>
        private async void SendMessage()
        {
            // Empty editor content sends nothing and leaves the editor as it is.
            string value = await this.txtSend.GetContent();
            if (string.IsNullOrEmpty(value)) return;

            var session = _sessionService.ActivatedSession;
            // Without an active session the text stays in the editor and the NeedCustomer notice
            // is shown.
            if (session == null)
            {
                MessageBox.Show(ShellLanguage.Current.Session_DialogView_NeedCustomer, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            // As in the offline-message editor: untranslated text is the content; translated text
            // keeps the stored original as content and the shown text as translated content.
            if (this.txtSend.IsOriginalContent)
            {
                // The boolean passed is the inverse of IsOriginalContent; the language values from
                // the editor go along in both cases.
                _sessionService.SendDialogMessage(session, value, this.txtSend.OriginalLanguageValue, false, null, this.txtSend.TranslationToLanguageValue);
            }
            else
            {
                _sessionService.SendDialogMessage(session, this.txtSend.OriginalContent, this.txtSend.OriginalLanguageValue, true, value, this.txtSend.TranslationToLanguageValue);
            }

            // Both the shown text and the stored original are cleared, so the next message starts
            // with no leftover translation.
            this.txtSend.SetContent(string.Empty);
            this.txtSend.ClearOriginalContent();
        }

        private void SendPictureAction()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // The filter is label|patterns, with the patterns separated by semicolons.
            dlg.Filter = $"{ShellLanguage.Current.ImageFile}|*.png;*.jpg;*.jpeg;*.gif;*.webp";
            if (dlg.ShowDialog() == true && !string.IsNullOrEmpty(dlg.FileName))
            {
                UploadFile(dlg.FileName);
            }
        }

        private void SendFileAction()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = $"{ShellLanguage.Current.AllFiles}(*.*)|*.*";
            if (dlg.ShowDialog() == true && !string.IsNullOrEmpty(dlg.FileName))
            {
                UploadFile(dlg.FileName);
            }
        }

        private void UploadFile(string filePath)
        {
            // Shown before the upload starts; AllFileCompleteCallback collapses it again.
            fileUploadView.Visibility = Visibility.Visible;
            fileUploadView.Upload(filePath);
        }

        /// <summary>
        /// An uploaded image is sent as an image message, any other file as a file message with
        /// its size in megabytes.
        /// </summary>
        private void FileUploaded(FileUploadedCallbackArgs args)
        {
            // A failed upload shows the server message as an error and sends nothing.
            if (!args.Result.Successful)
            {
                MessageBox.Show(args.Result.Message, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Only the URL of the first result item is sent.
            string url = args.Result.Data.ResultItemList[0].Url;
            // FileHelper.IsImageFile on the local path, not the server response, decides which
            // message is sent.
            if (FileHelper.IsImageFile(args.FileInfo.FullName))
            {
                _sessionService.SendImage(_sessionService.ActivatedSession, url);
            }
            else
            {
                // Bytes to megabytes with two decimals: 1,572,864 bytes gives 1572864 / 1024 /
                // 1024 = 1.5; 3,000 bytes gives about 0.0029, which rounds to 0.
                double fileSize = Math.Round((double)args.FileInfo.Length / 1024 / 1024, 2);
                // A rounded 0 becomes 0.01, so a small or empty file never shows a size of zero.
                if (fileSize == 0) fileSize = 0.01;
                _sessionService.SendFile(_sessionService.ActivatedSession, args.FileInfo.Name, fileSize, url);
            }
        }

        private void SessionActivatedEvent_Handler(SessionActivatedEventArgs e)
        {
            dialogContentView.SetSession(e.SessionContext);
            UpdateButtonUI();
        }

        private void SessionInvalidEvent_Handler(SessionInvalidEventArgs e)
        {
            // Clears the shown dialog; UpdateButtonUI then reads ActivatedSession, which disables
            // sending when it is null.
            dialogContentView.ClearSession();
            UpdateButtonUI();
        }

        /// <summary>
        /// A chosen quick reply goes into the send box as if typed; the staff sends it.
        /// </summary>
        private void QuicklyReplyPushEvent_Handler(QuicklyReplyPushEventArgs e)
        {
            // The quick reply replaces whatever is in the editor rather than being appended.
            txtSend.SetContent(e.QuicklyReply.Content);
        }

        /// <summary>
        /// Sending is enabled only with an active session; the notice tells when its customer is
        /// not talking.
        /// </summary>
        private void UpdateButtonUI()
        {
            var session = _sessionService.ActivatedSession;
            btnSendMessage.IsEnabled = session != null;
            _SendPictureToolbarButton.IsEnabled = session != null;
            _SendFileToolbarButton.IsEnabled = session != null;

            // Null covers both no active session and a session with no customer context; both show
            // the NeedCustomer notice.
            switch (session?.CustomerContext?.Status)
            {
                case null:
                    txtNotice.Text = ShellLanguage.Current.Session_DialogView_NeedCustomer;
                    break;
                case EnumCustomerOnlineStatus.Unknow:
                    txtNotice.Text = ShellLanguage.Current.Session_DialogView_Notice_CustomerStatusUnknow;
                    break;
                case EnumCustomerOnlineStatus.Idle:
                    txtNotice.Text = ShellLanguage.Current.Session_DialogView_Notice_CustomerStatusIdle;
                    break;
                case EnumCustomerOnlineStatus.Waiting:
                    txtNotice.Text = ShellLanguage.Current.Session_DialogView_Notice_CustomerStatusWaiting;
                    break;
                // Any other status clears the notice.
                default:
                    txtNotice.Text = string.Empty;
                    break;
            }
        }
    }
}
