/*
 * A WPF user control for writing a leave-message to one selected customer. The message can be text
 * typed into the hosted editor txtSend (optionally translated), a picked or pasted picture or
 * file, or a favourite file. Every send path ends in SendMessageCommon, which stamps the customer
 * id, raises StartCreateStaffLeaveMessageSession, calls the session API's
 * CreateStaffLeaveMessageSession and hands the response to EndCreateStaffLeaveMessageSession.
 * Local files are first uploaded through SimpleUploadWindow, whose callback turns the returned URL
 * into an image or file message. SetCustomer gates everything: with no customer id the send
 * controls are disabled and SendMessageCommon returns false without calling the API.
 */
using CommonServiceLocator;
using Microsoft.Win32;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Common;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Melverix.Linkup.Client.Modules.Session
{
    public partial class SendOfflineMessageEditorView : UserControl, ISendOfflineMessageView, IDisposable
    {

        /// <summary>
        /// API handles are static, so every instance shares the ones read from ApiUnity.Instance
        /// when the class is first used.
        /// </summary>
        private static readonly TranslationApi _TranslationApi = ApiUnity.Instance.Translation;
        private static readonly SessionApi _SessionApi = ApiUnity.Instance.Session;

        /// <summary>
        /// Kept as fields so UpdateButtonUI can enable them by customer; the help button is not
        /// stored and stays enabled.
        /// </summary>
        private Button _SendPictureToolbarButton;
        private Button _SendFileToolbarButton;
        private Button _SendFavouriteFileToolbarButton;

        /// <summary>
        /// 常用文件管理窗口
        /// </summary>
        private IFavouriteFileView _FavouriteFileView;

        /// <summary>
        /// Null means no customer is selected. It changes only through SetCustomer and decides both
        /// button state and whether SendMessageCommon sends.
        /// </summary>
        public Guid? CustomerId { get; private set; }

        private string _CustomerName;
        public string CustomerName
        {
            get { return _CustomerName; }
        }


        /// <summary>
        /// Optional hooks wrapped around the API call in SendMessageCommon; the End hook receives
        /// the response whether or not it succeeded.
        /// </summary>
        public Action StartCreateStaffLeaveMessageSession { get; set; }

        public Action<ApiRequestResult<SessionAndDialogMessageOutDto>> EndCreateStaffLeaveMessageSession { get; set; }

        /// <summary>
        /// 获取控制层实例
        /// </summary>
        public UserControl View
        {
            get { return this; }
        }

        public SendOfflineMessageEditorView()
        {
            InitializeComponent();
            // Points bindings in the XAML at this control's own properties.
            this.DataContext = this;


            Uri pictureUri = new Uri("/Resources/send-picture-16.png", UriKind.Relative);
            // Each toolbar lambda only forwards to the matching action method, so the buttons
            // behave exactly like those methods.
            _SendPictureToolbarButton = txtSend.AddToolbarButton(new BitmapImage(pictureUri), () => { SendPictureAction(); });

            Uri fileUri = new Uri("/Resources/send-file-16.png", UriKind.Relative);
            _SendFileToolbarButton = txtSend.AddToolbarButton(new BitmapImage(fileUri), () => { SendFileAction(); });

            Uri favouriteFileUri = new Uri("/Resources/favourite-file-16.png", UriKind.Relative);
            _SendFavouriteFileToolbarButton = txtSend.AddToolbarButton(new BitmapImage(favouriteFileUri), () => { SendFavouriteFileAction(); });


            Uri helpUri = new Uri("/Resources/help-yellow-24.png", UriKind.Relative);
            // The help dialog is modal and opened with StartSession set to false.
            txtSend.AddToolbarButton(new BitmapImage(helpUri), () =>
            {
                new EditorHelpView()
                {
                    StartSession = false
                }.ShowDialog();
            });


            // When the environment disables translation, the editor's translation feature is
            // switched off for this view.
            if (!RunEnvironment.Environment.Translation)
            {
                txtSend.AllowedTranslation = false;
            }
        }


        /// <summary>
        /// Editor callbacks are assigned, not added, so if WPF raises Loaded again they are
        /// replaced rather than duplicated. UpdateButtonUI runs here so a customer set before
        /// loading is reflected.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateButtonUI();

            // Editor failures are recorded as a client exception and also shown to the user as an
            // error box.
            txtSend.Crashed = (msg) =>
            {
                RunEnvironment.CreateClientException(msg);
                MessageBox.Show(msg, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Error);
            };

            // The editor reports actions as strings: "info" sends the typed text, "paste" sends a
            // file from the clipboard, and any other value does nothing.
            txtSend.Action = (type) =>
            {
                if (type == "info")
                {
                    this.SendMessage();
                }
                else if (type == "paste")
                {
                    var clipboardFile = ClipboardHelper.GetClipboardFile();
                    // A failed clipboard read shows its message only when one is present;
                    // otherwise the paste is silently ignored.
                    if (!clipboardFile.Successful)
                    {
                        if (!string.IsNullOrEmpty(clipboardFile.Message))
                        {
                            MessageBox.Show(clipboardFile.Message, ShellLanguage.Current.Notice, MessageBoxButton.OKCancel, MessageBoxImage.Question);
                        }
                        return;
                    }

                    // Images and other files get different confirmation dialogs, but both upload
                    // the same path and only when the dialog returns true.
                    if (clipboardFile.IsImageFile)
                    {
                        SendImagesConfirmView win = new SendImagesConfirmView() { ImageFilePath = clipboardFile.FilePath };
                        if (win.ShowDialog().Value)
                        {
                            this.UploadFile(clipboardFile.FilePath);
                        }
                    }
                    else
                    {
                        SendFilesConfirmView win = new SendFilesConfirmView() { FilePath = clipboardFile.FilePath };
                        if (win.ShowDialog().Value)
                        {
                            this.UploadFile(clipboardFile.FilePath);
                        }
                    }
                }
            };


            // Translation callback. An empty target returns success carrying fromValue as the
            // content, without calling the API.
            txtSend.Translate = (fromValue, toValue) =>
            {
                HtmlEditorTranslateResult result = new HtmlEditorTranslateResult();

                if (string.IsNullOrEmpty(toValue))
                {
                    result.Successful = true;
                    result.ResultContent = fromValue;
                    return result;
                }

                // The API always translates the editor's stored original, reduced to plain text,
                // not the text currently shown. An empty original yields success with no content.
                string oldValue = txtSend.OriginalContent;
                if (string.IsNullOrEmpty(oldValue))
                {
                    result.Successful = true;
                    return result;
                }

                TranslateArgs args = new TranslateArgs()
                {
                    Content = HTMLHelper.GetPureText(oldValue),
                    From = fromValue,
                    To = toValue
                };

                var response = _TranslationApi.Translate(args);
                // On failure the API's message is returned in ResultContent with Successful false,
                // so the editor receives the error text instead of a translation.
                if (response.Successful)
                {
                    result.Successful = true;
                    result.ResultContent = response.NormalResult.Data.Content;
                }
                else
                {
                    result.Successful = false;
                    result.ResultContent = response.Message;
                }
                return result;
            };
        }

        /// <summary>
        /// 按钮点击事件
        /// </summary>
        private void btnSendMessage_Click(object sender, RoutedEventArgs e)
        {
            SendMessage();
        }


        /// <summary>
        /// 发送图片消息
        /// </summary>
        private void SendPictureAction()
        {
            // Filter format is display text, a bar, then semicolon-separated patterns, limiting
            // the picker to the five listed image types.
            string filter = $"{ShellLanguage.Current.ImageFile}|*.png;*.jpg;*.jpeg;*.gif;*.webp";
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = filter;
            if (dlg.ShowDialog() == true)
            {
                if (string.IsNullOrEmpty(dlg.FileName))
                {
                    return;
                }

                UploadFile(dlg.FileName);
            }
        }

        /// <summary>
        /// 发送文件消息
        /// </summary>
        private void SendFileAction()
        {
            string filter = $"{ShellLanguage.Current.AllFiles}(*.*)|*.*";
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = filter;
            if (dlg.ShowDialog() == true)
            {
                // A cancelled or empty selection uploads nothing.
                if (string.IsNullOrEmpty(dlg.FileName))
                {
                    return;
                }

                UploadFile(dlg.FileName);
            }
        }


        /// <summary>
        /// Size is converted from bytes to MiB and rounded to two decimals, with zero raised to
        /// 0.01. For example, 2,000 bytes gives 0.0019, which rounds to 0.00 and becomes 0.01. The
        /// limit applies to the rounded value: 5,237,000 bytes is 4.994, so 4.99 is accepted, while
        /// 5,240,000 bytes is 4.997, so 5.00 is refused.
        /// </summary>
        private void UploadFile(string filePath)
        {
            FileInfo file = new FileInfo(filePath);
            double fileSize = (double)file.Length / 1024 / 1024;
            fileSize = Math.Round(fileSize, 2);
            if (fileSize == 0) fileSize = 0.01;

            if (fileSize >= 5)
            {
                MessageBox.Show("上传文件必须小于5M。", "提示", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            SimpleUploadWindow win = new SimpleUploadWindow();
            // The callback closes the upload window and uses the first result item's URL. It
            // checks the uploaded file's full name to choose an image or file message. File
            // messages carry the rounded size captured above.
            win.FileUploadedCallback = (result) =>
            {
                win.Close();

                string imageUrl = result.Result.Data.ResultItemList[0].Url;

                if (FileHelper.IsImageFile(result.FileInfo.FullName))
                {
                    SendImageMessage(imageUrl);
                }
                else
                {
                    SendFileMessage(result.FileInfo.Name, fileSize, imageUrl);
                }
            };

            Dictionary<string, string> args = new Dictionary<string, string>();
            args.Add("MARK", "CUSTOMER_SERVICE");   //在线客服使用
            win.Upload(filePath, args);
        }

        /// <summary>
        /// 发送图像消息
        /// </summary>
        private void SendImageMessage(string url)
        {
            // The image content is serialized to JSON and sent as an Image-type message. No
            // language or translation fields are set.
            var content = new DialogMessageContent_Image(url);

            CreateStaffLeaveMessageSessionArgs args = new CreateStaffLeaveMessageSessionArgs();
            args.Type = EnumDialogType.Image;
            args.Content = Newtonsoft.Json.JsonConvert.SerializeObject(content);

            SendMessageCommon(args);
        }

        /// <summary>
        /// 发送文件消息
        /// </summary>
        private void SendFileMessage(string savedName, double size, string url)
        {
            // Sends a File-type message whose JSON content holds the file name, the size in MiB
            // and the uploaded URL.
            var content = new DialogMessageContent_File(savedName, size, url);

            CreateStaffLeaveMessageSessionArgs args = new CreateStaffLeaveMessageSessionArgs();
            args.Type = EnumDialogType.File;
            args.Content = Newtonsoft.Json.JsonConvert.SerializeObject(content);

            SendMessageCommon(args);
        }

        /// <summary>
        /// 发送消息到指定的客服所属的指定的客户
        /// </summary>
        private bool SendMessageCommon(CreateStaffLeaveMessageSessionArgs args)
        {
            // With no customer the method returns before either hook runs or the API is called.
            if (CustomerId == null) return false;

            args.CustomerId = CustomerId.Value;
            if (StartCreateStaffLeaveMessageSession != null) StartCreateStaffLeaveMessageSession();

            var response = _SessionApi.CreateStaffLeaveMessageSession(args);
            if (response.Successful)
            {
                // The editor is cleared only after a successful call. A failed send keeps its
                // content for another attempt.
                txtSend.SetContent(string.Empty);
            }

            if (EndCreateStaffLeaveMessageSession != null)
            {
                EndCreateStaffLeaveMessageSession(response);
            }
            return response.Successful;
        }


        /// <summary>
        /// async void: content is awaited from the editor and empty content sends nothing. If the
        /// editor shows its original, Content is that text and Translated is false. Otherwise
        /// Content is the stored original and TranslatedContent is the displayed translation. Both
        /// language values are sent in every case.
        /// </summary>
        private async void SendMessage()
        {
            string value = await this.txtSend.GetContent();
            if (string.IsNullOrEmpty(value)) return;

            var sendArgs_Text = new CreateStaffLeaveMessageSessionArgs();
            sendArgs_Text.Type = EnumDialogType.Normal;
            sendArgs_Text.ContentLanguage = this.txtSend.OriginalLanguageValue;
            sendArgs_Text.TranslatedContentLanguage = this.txtSend.TranslationToLanguageValue;

            if (this.txtSend.IsOriginalContent)
            {
                sendArgs_Text.Translated = false;
                sendArgs_Text.Content = value;
            }
            else
            {
                sendArgs_Text.Translated = true;
                sendArgs_Text.Content = this.txtSend.OriginalContent;
                sendArgs_Text.TranslatedContent = value;
            }

            //普通文本消息
            if (!SendMessageCommon(sendArgs_Text)) return;

            // The editor and its stored original are cleared once the message was sent.
            this.txtSend.SetContent(string.Empty);
            // Reached only after SendMessageCommon returned true. It also drops the editor's
            // stored original, which SendMessageCommon alone does not clear.
            this.txtSend.ClearOriginalContent();
        }

        /// <summary>
        /// 更新按钮的显示状态
        /// </summary>
        private void UpdateButtonUI()
        {
            // All four send controls are enabled exactly when a customer is selected.
            btnSendMessage.IsEnabled = CustomerId != null;

            _SendPictureToolbarButton.IsEnabled = CustomerId != null;
            _SendFileToolbarButton.IsEnabled = CustomerId != null;
            _SendFavouriteFileToolbarButton.IsEnabled = CustomerId != null;
        }

        /// <summary>
        /// 设置当前编辑框启用客户和会话机制
        /// </summary>
        /// <param name="id">客户ID</param>
        /// <param name="name">客户名称</param>
        public void SetCustomer(Guid? id, string name)
        {
            // Setting the same id again is a no-op, so the name is not updated even if it differs.
            if (CustomerId == id) return;
            CustomerId = id;
            _CustomerName = name;

            if (_FavouriteFileView != null)
            {
                if (CustomerId != null)
                {
                    _FavouriteFileView.SetCustomer(CustomerId.Value, _CustomerName);
                }
                else
                {
                    _FavouriteFileView.ClearCustomer();
                }
            }

            UpdateButtonUI();
        }

        /// <summary>
        /// 清空当前客户信息。
        /// </summary>
        public void ClearCustomer()
        {
            // Goes through SetCustomer, so it is a no-op when no customer is set and otherwise
            // disables the send controls.
            SetCustomer(null, null);
        }


        /// <summary>
        /// 发送常用文件
        /// </summary>
        private void SendFavouriteFileAction()
        {
            // The favourite-file view comes from the quick-reply module service resolved through
            // the service locator.
            var favouriteFileService = ServiceLocator.Current.GetInstance<IQuickReplyModuleService>();

            //必须先关闭已经打开的窗口，如果打开了多个窗口，那么就会有BUG，主要表现在离开焦点后，窗口无法关闭。
            favouriteFileService.CloseFavouriteFileView();

            // A fresh view is created on each use. It gets the current customer when one is set.
            var fileView = favouriteFileService.CreateFavouriteFileView();
            if (CustomerId != null)
            {
                fileView.SetCustomer(CustomerId.Value, this.CustomerName);
            }

            // The dialog is owned by the window containing this control, and only an explicit true
            // result sends.
            bool? result = fileView.ShowDialog(Window.GetWindow(this), false);
            if (result != null && result.Value == true)
            {
                FavouriteFile file = fileView.FavouriteFile;
                //发送文件
                if (FileHelper.IsImageFileExtension(file.Extension))
                {
                    // Image or file is decided here by the stored extension, not by a full path as
                    // in the upload callback. A missing size is sent as 0.
                    SendImageMessage(file.Url);
                }
                else
                {
                    double fileSize = 0;
                    if (file.Size != null) fileSize = file.Size.Value;

                    SendFileMessage(file.Name, fileSize, file.Url);
                }
            }
        }

        public void Dispose()
        {
            // Disposing the view disposes the hosted editor.
            txtSend.Dispose();
        }
    }
}
