/*
 * Lists favourite files fetched page by page from a server API, previews the selected one when its
 * extension is an image type, and lets the user create, edit, remove and send them. LoadListData
 * builds the query from the shared radio button, the keyword box and the paging state, then maps
 * the returned DTOs into a collection bound to the grid; the paging bar, the search button, the
 * Enter key, the radio buttons and the edit overlay all call it. The Send button works in one of
 * two modes. In send mode the file goes to the current customer, either through a new
 * leave-message session created by the API or through the session service. In the other mode the
 * chosen file is handed back through FavouriteFile and DialogResult. When a session must first be
 * opened or accepted, the file and session are parked in two temp fields and sent later by the
 * SessionStatusChanged handler, which is subscribed on load and unsubscribed on close.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Prism.Events;
using AutoMapper;
using Newtonsoft.Json;
using System.IO;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Common;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;

namespace Melverix.Linkup.Client.Modules.QuicklyReply
{
    /// <summary>
    /// FavouriteFileView.xaml 的交互逻辑
    /// </summary>
    public partial class FavouriteFileView : Window, IFavouriteFileView
    {
        /// <summary>
        /// These API clients and the mapper are static, so they are read once from the shared
        /// singletons and used by every instance of this window.
        /// </summary>
        private static readonly SessionApi _sessionApi = ApiUnity.Instance.Session;
        private static readonly FavouriteFileApi _favouriteFileApi = ApiUnity.Instance.FavouriteFile;
        private readonly IEventAggregator _eventAggregator = ServiceUnity.EventAggregator;

        private readonly SessionContextService _sessionService;
        private readonly CustomerContextService _customerContextService;
        private readonly LocalContextService _localContextService;

        private static readonly IMapper _mapper = ServiceUnity.Mapper;

        /// <summary>
        /// Loading overlay over rootGrid; on failure the code stops its animation and shows the API
        /// message in it instead of hiding it.
        /// </summary>
        private BusyCoverAdapter _busyCover;
        /// <summary>
        /// Overlay that hosts the edit view; the edit view's Close callback hides it again.
        /// </summary>
        private UIElementCover _cover;

        /// <summary>
        /// One edit view instance is reused for both create and update; Reset or SetData prepares
        /// it before each show.
        /// </summary>
        private FavouriteFileEditView _favouriteFileEditView;

        /// <summary>
        /// Current page of files and the grid's ItemsSource, so removing an item here also removes
        /// the grid row; Clear sets the field to null without touching the grid.
        /// </summary>
        private ObservableCollection<FavouriteFile> _favouriteFiles;
        private FavouriteFile _selectedFavouriteFile;

        /// <summary>
        /// 分页信息
        /// </summary>
        private PagingBarArgs _pagingInfo = new PagingBarArgs();

        /// <summary>
        /// Defaults to true, so a window opened without the ShowDialog(owner, sendFile) overload
        /// sends files to the customer.
        /// </summary>
        private bool _sendFileMode = true;

        /// <summary>
        /// Becomes true only at the end of Window_Loaded; the radio Checked handlers ignore any
        /// event raised before that.
        /// </summary>
        private bool _informationLoad;

        /// <summary>
        /// Last window state that was not Minimized, updated in the constructor and in
        /// Window_StateChanged.
        /// </summary>
        private WindowState _currentWindowState = WindowState.Maximized;

        /// <summary>
        /// Session and file waiting for an open or accept to finish; BtnSend_Click sets both
        /// together and EventSession_SessionStatusChanged clears both after sending.
        /// </summary>
        private SessionContext _temp_SessionContext;
        private FavouriteFile _temp_FavouriteFile;

        /// <summary>
        /// Kept so Window_Closed can remove exactly this subscription.
        /// </summary>
        private SubscriptionToken _subscriptionToken_EventSession_SessionStatusChanged;

        /// <summary>
        /// Set by SetCustomer and cleared by ClearCustomer; while null the Send button is disabled
        /// and send mode returns without doing anything.
        /// </summary>
        public Guid? CustomerId { get; private set; }
        public string CustomerName { get; private set; }
        /// <summary>
        /// Filled only in pick mode, just before DialogResult is set to true.
        /// </summary>
        public FavouriteFile FavouriteFile { get; private set; }

        public FavouriteFileView()
        {
            this.InitializeComponent();

            PersonalitySettings.Set(this);
            this._currentWindowState = this.WindowState;
            // Both covers wrap rootGrid, which exists only after InitializeComponent has run.
            this._busyCover = new BusyCoverAdapter(this.rootGrid);
            this._cover = new UIElementCover(this.rootGrid);

            this._favouriteFileEditView = new FavouriteFileEditView();
            // A true result with Edit set only redraws the preview of the selected item, while a
            // true result from a create reloads the current page so the new entry appears; any
            // other result just hides the overlay.
            this._favouriteFileEditView.Close = (c) =>
            {
                this._cover.Hide();
                if (c == true)
                {
                    if (this._favouriteFileEditView.Edit == true)
                    {
                        this.RefreshPreviewInfo();
                    }
                    else
                    {
                        this.LoadListData();
                    }
                }
            };

            this._sessionService = ServiceUnity.SessionService;
            this._customerContextService = ServiceUnity.CustomerContext;
            this._localContextService = ServiceUnity.LocalContextService;
        }


        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribed once per load; Window_Closed removes it with the stored token.
            this.RegisterEvents();

            PersonalitySettings.SetPostion(this);

            // 如果苛刻未设置
            if (this.CustomerId == null)
            {
                // 如果当前有激活的苛刻
                CustomerContext activatedCustomerContext = ServiceUnity.CustomerContext.ActivatedCustomerContext;
                // The activated customer is used only when no customer was set before loading, so
                // a SetCustomer call made before showing the window takes precedence.
                if (activatedCustomerContext != null)
                {
                    this.SetCustomer(activatedCustomerContext.CustomerId, activatedCustomerContext.Customer.Name);
                }
            }

            // 20 is only the first request size; LoadListData replaces it with the page size the
            // server reports.
            this._pagingInfo.PageSize = 20;
            this.pagingBar.Load(this._pagingInfo);
            // Every paging bar action reloads using whatever is in _pagingInfo at that moment.
            this.pagingBar.PagingAction = (() => { this.LoadListData(); });

            this.LoadListData();

            // Set last so that radio changes reload only once the first load has completed.
            this._informationLoad = true;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            PersonalitySettings.Store(this);
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            this._eventAggregator.GetEvent<SessionStatusChangedEvent>().Unsubscribe(this._subscriptionToken_EventSession_SessionStatusChanged);
        }

        private void Window_StateChanged(object sender, EventArgs e)
        {
            // Minimized is skipped, so the field keeps the state the window had before it was
            // minimized.
            if (this.WindowState != WindowState.Minimized)
            {
                this._currentWindowState = this.WindowState;
            }
        }

        private void BtnSearch_Click(object sender, RoutedEventArgs e)
        {
            this.LoadListData();
        }

        private void DataGridPersonal_Sorting(object sender, DataGridSortingEventArgs e)
        {
        }

        private void DataGridPersonal_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The as cast yields null when nothing is selected, and the preview and Send button
            // then fall back to their empty states.
            this._selectedFavouriteFile = this.dataGridPersonal.SelectedItem as FavouriteFile;
            this.fileInfo.DataContext = this._selectedFavouriteFile;
            this.RefreshPreviewInfo();
            this.RefreshBottomButton();
        }

        private void BtnCreate_Click(object sender, RoutedEventArgs e)
        {
            // Reset prepares the shared edit view for a new entry, rather than keeping the data of
            // an earlier edit.
            this._favouriteFileEditView.Reset();
            this._cover.ChildContent = this._favouriteFileEditView;
            this._cover.Show();
        }

        private void BtnSend_Click(object sender, RoutedEventArgs e)
        {
            // Reads the grid selection directly, so the file sent is whatever row is selected at
            // click time.
            FavouriteFile selectedFavouriteFile = this.dataGridPersonal.SelectedItem as FavouriteFile;
            if (selectedFavouriteFile == null)
            {
                return;
            }

            if (this._sendFileMode)
            {
                if (this.CustomerId == null)
                {
                    return;
                }

                // Sending needs both a customer context and its session context; if either is
                // missing, the click does nothing.
                CustomerContext currentCustomerContext = this._customerContextService.GetCustomerContext(this.CustomerId.Value);
                if (currentCustomerContext == null)
                {
                    return;
                }

                SessionContext currentSessionContext = currentCustomerContext.SessionContext;
                if (currentSessionContext == null)
                {
                    return;
                }

                // A file with no Size is sent with size 0.
                double fileSize = 0;
                if (selectedFavouriteFile.Size != null)
                {
                    fileSize = selectedFavouriteFile.Size.Value;
                }

                // 如果苛刻可连接
                if (currentCustomerContext != null && currentCustomerContext.Status == EnumCustomerOnlineStatus.Idle)
                {
                    this._busyCover.ShowLoading();
                    ApiRequestResult<SessionAndDialogMessageOutDto> apiResult;
                    // The choice of image or file message depends only on the extension; an image
                    // message carries just the URL, while a file message carries the name, size
                    // and URL.
                    if (FileHelper.IsImageFileExtension(selectedFavouriteFile.Extension))
                    {
                        apiResult = this.SendToCustomer_DirectCreateImageSession(selectedFavouriteFile.Url);
                    }
                    else
                    {
                        apiResult = this.SendToCustomer_DirectCreateFileSession(selectedFavouriteFile.Name, fileSize, selectedFavouriteFile.Url);
                    }

                    // On failure the window stays open and the cover shows the server message.
                    if (apiResult.Successful == false)
                    {
                        this._busyCover.Animation = false;
                        this._busyCover.Text = apiResult.Message;
                    }
                    else
                    {
                        this._busyCover.IsBusy = false;
                        // Closes unless the keep-open checkbox is explicitly checked; a null state
                        // also closes.
                        if (this.chkNoCloseWindow.IsChecked != true)
                        {
                            this.Close();
                        }
                    }
                }
                else if (currentSessionContext != null)
                {
                    // 如果会话可聊天
                    if (currentSessionContext.Status == EnumSessionStatus.Normal)
                    {
                        if (FileHelper.IsImageFileExtension(selectedFavouriteFile.Extension))
                        {
                            this._sessionService.SendImage(currentSessionContext, selectedFavouriteFile.Url);
                        }
                        else
                        {
                            this._sessionService.SendFile(currentSessionContext, selectedFavouriteFile.Name, fileSize, selectedFavouriteFile.Url);
                        }

                        if (this.chkNoCloseWindow.IsChecked != true)
                        {
                            this.Close();
                        }
                    }
                    else if (currentSessionContext.Status == EnumSessionStatus.Visiting || currentSessionContext.Status == EnumSessionStatus.Waiting)
                    {
                        // Visiting and Waiting sessions are parked here; the send happens later in
                        // EventSession_SessionStatusChanged, and the window stays open until then.
                        this._temp_SessionContext = currentSessionContext;
                        this._temp_FavouriteFile = selectedFavouriteFile;
                        if (currentSessionContext.Status == EnumSessionStatus.Visiting)
                        {
                            this._sessionService.DirectDialog(currentSessionContext.CustomerContext);
                        }
                        else if (currentSessionContext.Status == EnumSessionStatus.Waiting)
                        {
                            this._sessionService.AcceptWatingSession(currentSessionContext);
                        }
                    }
                    else
                    {
                        // Any other session status only shows a warning, and nothing is sent.
                        MessageBox.Show(ShellLanguage.Current.QuicklyReply_FavouriteFileView_NeedNormalSession, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
            }
            else
            {
                // Pick mode needs no customer or session; the caller reads FavouriteFile after
                // ShowDialog returns true.
                this.FavouriteFile = selectedFavouriteFile;
                this.DialogResult = true;
                this.Close();
            }
        }

        #region 搜索条件

        private void RadioPersonal_Checked(object sender, RoutedEventArgs e)
        {
            if (this._informationLoad == false)
            {
                return;
            }
            // Clear resets to page 1 before reloading. For example, being on page 3 of personal
            // files and switching to shared files requests page 1, not page 3.
            this.Clear();
            this.LoadListData();
        }

        private void RadioShared_Checked(object sender, RoutedEventArgs e)
        {
            if (this._informationLoad == false)
            {
                return;
            }
            this.Clear();
            this.LoadListData();
        }

        #endregion

        #region 操作快捷回复

        private void BtnUpdate_Click(object sender, RoutedEventArgs e)
        {
            if (this._selectedFavouriteFile == null)
            {
                return;
            }

            // SetData loads the selected file into the edit view; a saved edit then comes back
            // through the Close callback with Edit true.
            this._favouriteFileEditView.SetData(this._selectedFavouriteFile);
            this._cover.ChildContent = this._favouriteFileEditView;
            this._cover.Show();
        }

        private void BtnRemove_Click(object sender, RoutedEventArgs e)
        {
            if (this._selectedFavouriteFile == null)
            {
                return;
            }

            // Only the staff member whose StaffId matches the file's StaffId may remove it; others
            // get a warning and no API call is made.
            if (this._selectedFavouriteFile.StaffId != this._localContextService.StaffId)
            {
                MessageBox.Show(ShellLanguage.Current.QuicklyReply_FavouriteFileView_RemoveOnlyOwner, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            this._busyCover.ShowLoading();
            // On success only the local collection changes; the paging totals stay as they were
            // until the next LoadListData.
            ApiRequestResult apiResult = _favouriteFileApi.RemoveFavouriteFile(this._selectedFavouriteFile.Id);
            if (apiResult.Successful == true)
            {
                this._favouriteFiles.Remove(this._selectedFavouriteFile);
                this._busyCover.IsBusy = false;
            }
            else
            {
                this._busyCover.Animation = false;
                this._busyCover.Text = apiResult.Message;
            }
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #endregion

        /// <summary>
        /// 注册事件接收
        /// </summary>
        private void RegisterEvents()
        {
            // ThreadOption.UIThread lets the handler send and close the window without dispatching
            // by hand.
            this._subscriptionToken_EventSession_SessionStatusChanged = this._eventAggregator.GetEvent<SessionStatusChangedEvent>().Subscribe(EventSession_SessionStatusChanged, ThreadOption.UIThread);
        }

        /// <summary>
        /// 刷新下部按钮状态
        /// </summary>
        private void RefreshBottomButton()
        {
            // Send is enabled only when both a customer and a file are set, including in pick
            // mode.
            if (this.CustomerId != null && this._selectedFavouriteFile != null)
            {
                this.btnSend.IsEnabled = true;
            }
            else
            {
                this.btnSend.IsEnabled = false;
            }
            if (!string.IsNullOrEmpty(this.CustomerName))
            {
                // The button caption names the customer when a name is known, for example the
                // SendTo text followed by the customer name.
                this.btnSend.Content = ShellLanguage.Current.QuicklyReply_FavouriteFileView_SendTo + this.CustomerName;
            }
            else
            {
                this.btnSend.Content = ShellLanguage.Current.QuicklyReply_FavouriteFileView_Send;
            }
        }

        /// <summary>
        /// 设置苛刻
        /// </summary>
        public void SetCustomer(Guid id, string name)
        {
            // Can be called before the window loads; Window_Loaded then keeps this customer
            // instead of the activated one.
            this.CustomerId = id;
            this.CustomerName = name;
            this.RefreshBottomButton();
        }
        /// <summary>
        /// 清除苛刻
        /// </summary>
        public void ClearCustomer()
        {
            // Ignored until the window has loaded, so a customer set before showing cannot be
            // cleared early.
            if (this.IsLoaded == false)
            {
                return;
            }
            this.CustomerId = null;
            this.CustomerName = null;
            this.RefreshBottomButton();
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        public void Clear()
        {
            this._favouriteFiles = null;
            // Paging returns to its empty state: page 1 of 1 with 0 items.
            this._pagingInfo.CurrentPage = 1;
            this._pagingInfo.TotalCount = 0;
            this._pagingInfo.TotalPage = 1;
        }

        /// <summary>
        /// 重载列表数据
        /// </summary>
        private void LoadListData()
        {
            this._busyCover.ShowLoading();

            GetListDataArgs arg = new GetListDataArgs();

            // IsChecked is nullable, and only an explicit true adds the IsShared filter; the
            // personal list sends no flag at all.
            if (this.radioShared.IsChecked.HasValue)
            {
                if (this.radioShared.IsChecked.Value == true)
                {
                    arg.Parameters.Add("IsShared", true);
                }
            }
            // The keyword filter is sent only when the box is not empty.
            if (string.IsNullOrEmpty(this.txtKeyword.Text) == false)
            {
                arg.Parameters.Add("KeyWord", this.txtKeyword.Text);
            }
            arg.PagingInfo.CurrentPage = this._pagingInfo.CurrentPage;
            arg.PagingInfo.PageSize = this._pagingInfo.PageSize;

            ApiRequestResult<GetListDataResult<FavouriteFileOutDto>> apiResult = _favouriteFileApi.GetFavouriteFileList(arg);
            // On failure the previous list and paging stay in place, and the cover shows the
            // message.
            if (apiResult.Successful == false)
            {
                this._busyCover.Animation = false;
                this._busyCover.Text = apiResult.Message;
                return;
            }

            // The server's paging values are copied back, so the paging bar shows what was
            // actually returned rather than what was asked for.
            ResultPagingInfo pagingInfo = apiResult.NormalResult.Data.PagingInfo;
            this._pagingInfo.CurrentPage = pagingInfo.CurrentPage;
            this._pagingInfo.TotalPage = pagingInfo.TotalPage;
            this._pagingInfo.PageSize = pagingInfo.PageSize;
            this._pagingInfo.TotalCount = pagingInfo.TotalCount;
            this.pagingBar.Refresh();

            // Each load maps to a new collection and rebinds the grid, which drops the old
            // selection.
            this._favouriteFiles = _mapper.Map<ObservableCollection<FavouriteFile>>(apiResult.NormalResult.Data.Data);
            this.dataGridPersonal.ItemsSource = this._favouriteFiles;

            this._busyCover.IsBusy = false;
        }

        /// <summary>
        /// 刷新预览信息
        /// </summary>
        private void RefreshPreviewInfo()
        {
            // Only image extensions get a picture preview; all other cases show the text
            // placeholder.
            if (this._selectedFavouriteFile != null && FileHelper.IsImageFileExtension(this._selectedFavouriteFile.Extension))
            {
                try
                {
                    BitmapImage bitmapImage = new BitmapImage();

                    bitmapImage.BeginInit();
                    // A URL that is not absolute makes the Uri constructor throw, and the catch
                    // falls back to the text placeholder.
                    bitmapImage.UriSource = new Uri(this._selectedFavouriteFile.Url, UriKind.Absolute);
                    bitmapImage.EndInit();
                    this.previewImage.Source = bitmapImage;
                    this.previewImage.Visibility = Visibility.Visible;
                    this.previewText.Visibility = Visibility.Hidden;
                }
                catch
                {
                    this.previewImage.Source = null;
                    this.previewImage.Visibility = Visibility.Hidden;
                    this.previewText.Visibility = Visibility.Visible;
                }
            }
            else
            {
                this.previewImage.Source = null;
                this.previewImage.Visibility = Visibility.Hidden;
                this.previewText.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 发送新建图片会话
        /// </summary>
        private ApiRequestResult<SessionAndDialogMessageOutDto> SendToCustomer_DirectCreateImageSession(string imageName)
        {
            CreateStaffLeaveMessageSessionArgs createStaffLeaveMessageSessionArgs = new CreateStaffLeaveMessageSessionArgs();
            createStaffLeaveMessageSessionArgs.Type = EnumDialogType.Image;
            createStaffLeaveMessageSessionArgs.Content = JsonConvert.SerializeObject(new DialogMessageContent_Image(imageName));
            // Value is safe to read here because BtnSend_Click returns earlier when CustomerId is
            // null; the caller passes the file URL as imageName.
            createStaffLeaveMessageSessionArgs.CustomerId = this.CustomerId.Value;

            return _sessionApi.CreateStaffLeaveMessageSession(createStaffLeaveMessageSessionArgs);
        }

        /// <summary>
        /// 发送新建文件会话
        /// </summary>
        private ApiRequestResult<SessionAndDialogMessageOutDto> SendToCustomer_DirectCreateFileSession(string fileName, double fileSize, string fileUrl)
        {
            CreateStaffLeaveMessageSessionArgs createStaffLeaveMessageSessionArgs = new CreateStaffLeaveMessageSessionArgs();
            createStaffLeaveMessageSessionArgs.Type = EnumDialogType.File;
            // The file message content is JSON built from the name, size and URL passed in.
            createStaffLeaveMessageSessionArgs.Content = JsonConvert.SerializeObject(new DialogMessageContent_File(fileName, fileSize, fileUrl));
            createStaffLeaveMessageSessionArgs.CustomerId = this.CustomerId.Value;

            return _sessionApi.CreateStaffLeaveMessageSession(createStaffLeaveMessageSessionArgs);
        }

        /// <summary>
        /// 设置是否发送文件（真则发送文件，否则标记为快捷回复框的使用方式）
        /// </summary>
        public bool? ShowDialog(Window owner, bool sendFile)
        {
            this.Owner = owner;
            this._sendFileMode = sendFile;
            // The keep-open checkbox is hidden in the modal window, but its current value still
            // decides whether the send paths close it.
            this.chkNoCloseWindow.Visibility = Visibility.Collapsed;
            return base.ShowDialog();
        }

        private void TxtKeyword_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the keyword box runs the same search as the Search button.
            if (e.Key == Key.Return)
            {
                this.LoadListData();
            }
        }

        /// <summary>
        /// 当会话状态变更时
        /// </summary>
        private void EventSession_SessionStatusChanged(SessionStatusChangedEventArgs sessionStatusChangedEventArgs)
        {
            // The handler acts only for the same session object that was parked, and only when its
            // StaffContext is the local staff's; any status change that meets these conditions
            // triggers the send.
            if (this._temp_SessionContext != null && this._temp_SessionContext == sessionStatusChangedEventArgs.SessionContext && sessionStatusChangedEventArgs.SessionContext.StaffContext == this._localContextService.StaffContext)
            {
                if (FileHelper.IsImageFileExtension(this._temp_FavouriteFile.Extension))
                {
                    this._sessionService.SendImage(this._temp_SessionContext, this._temp_FavouriteFile.Url);
                }
                else
                {
                    // As in BtnSend_Click, a file with no Size is sent with size 0.
                    double fileSize = 0;
                    if (this._temp_FavouriteFile.Size != null)
                    {
                        fileSize = this._temp_FavouriteFile.Size.Value;
                    }
                    this._sessionService.SendFile(this._temp_SessionContext, this._temp_FavouriteFile.Name, fileSize, this._temp_FavouriteFile.Url);
                }
                
                if (this.chkNoCloseWindow.IsChecked != true)
                {
                    this.Close();
                }

                // The pending pair is cleared so that later status changes of the same session do
                // not send the file again.
                this._temp_SessionContext = null;
                this._temp_FavouriteFile = null;
            }
        }
    }
}
