/*
 * A history window that lets staff query past chat sessions page by page with optional filters,
 * view the messages of the selected session and leave an offline message for its customer.
 * QueryListData is the central step: it reads the filter controls, the sort state and the paging
 * state, calls the session API and fills the grid. Selecting a grid row loads that customer's
 * conversation into dialogMessageListView and hands the customer to the embedded offline-message
 * view. Sorting, the paging bar, the search button, the Return key and both context-menu items all
 * end by calling QueryListData again. A single window is kept in a static field and reused by
 * ShowInstance.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Languages;
using Melverix.Linkup.Server.Models.Dto;
using Prism.Ioc;

namespace Melverix.Linkup.Client.Modules.History
{
    /// <summary>
    ///     HistoryView.xaml 的交互逻辑
    /// </summary>
    public partial class HistoryView : Window
    {
        private static readonly IContainerExtension _iocContainer = ServiceUnity.Container;

        private static readonly SessionApi _sessionApi = ApiUnity.Instance.Session;

        private static readonly TranslationApi _translationApi = ApiUnity.Instance.Translation;

        /// <summary>
        /// Single reused window; it is replaced only once the old one is no longer loaded, as
        /// happens after it has been closed.
        /// </summary>
        private static HistoryView _instance;

        private readonly ISessionModuleService _sessionModuleService =
            CommonServiceLocator.ServiceLocator.Current.GetInstance<ISessionModuleService>();

        private readonly PagingBarArgs _pagingBarArgs = new PagingBarArgs();
        private ISendOfflineMessageView _sendOfflineMessageView;

        /// <summary>
        ///     查询区域遮罩
        /// </summary>
        private BusyCoverAdapter _busyCoverAdapter;

        /// <summary>
        ///     全局遮罩
        /// </summary>
        private UIElementCover _cover;


        private string _dataGridOrderByMemberName = nameof(SessionOutDto.EndTime);
        private ListSortDirection _dataGridSortDirection = ListSortDirection.Descending;
        private MenuItem _menuItemRemoveSelected;
        private MenuItem _menuItemSearchSelected;

        /// <summary>
        ///     从会话列表选中的客户Id
        /// </summary>
        private Guid? _selectedCustomerId;
        /// <summary>
        /// Last state that was not Minimized, so ShowInstance can bring a minimized window back as
        /// normal or maximized.
        /// </summary>
        private WindowState _windowState = WindowState.Maximized;

        public HistoryView()
        {
            InitializeComponent();
            PersonalitySettings.Set(this);

            // Overrides the Maximized default with the state the window has after
            // PersonalitySettings.Set has run.
            _windowState = WindowState;

            _sendOfflineMessageView = _sessionModuleService.CreateSendOfflineMessageView();

            sendOfflineMessageViewContainer.Child = _sendOfflineMessageView.View;
            // These callbacks let the offline-message view show and clear this window's busy cover
            // while it creates a leave-message session.
            _sendOfflineMessageView.StartCreateStaffLeaveMessageSession = StartCreateStaffLeaveMessageSession;
            _sendOfflineMessageView.EndCreateStaffLeaveMessageSession = EndCreateStaffLeaveMessageSession;

            // Both combo boxes offer the True, False and All values of EnumTrueFalseAndAll, with
            // captions from the common language resources.
            BindingHelper.Binding<EnumTrueFalseAndAll>(comboBoxMissing, CommonLanguage.Current.ResourceManager);
            BindingHelper.Binding<EnumTrueFalseAndAll>(comboBoxHasMessages, CommonLanguage.Current.ResourceManager);

            var contextMenu = new ContextMenu();
            // Both menu items start disabled; DataGrid_OnSelectionChanged enables them only while
            // a SessionOutDto row is selected.
            _menuItemRemoveSelected = new MenuItem
            {
                IsEnabled = false,
                Header = ShellLanguage.Current.History_HistoryView_ContextMenu_RemoveSession
            };
            _menuItemRemoveSelected.Click += _menuItemRemoveSelected_Click;
            contextMenu.Items.Add(_menuItemRemoveSelected);

            _menuItemSearchSelected = new MenuItem
            {
                IsEnabled = false,
                Header = ShellLanguage.Current.History_HistoryView_ContextMenu_SearchSelected
            };
            _menuItemSearchSelected.Click += _menuItemSearchSelected_Click;
            contextMenu.Items.Add(_menuItemSearchSelected);

            dataGrid.ContextMenu = contextMenu;

            _cover = new UIElementCover(rootGrid);
            // Keeps the message list hidden for as long as the global cover is shown, and shows it
            // again once the cover hides.
            _cover.Showed += (Object c, EventArgs o) => { dialogMessageListView.Visibility = Visibility.Hidden; };
            _cover.Hid += (Object c, EventArgs o) => { dialogMessageListView.Visibility = Visibility.Visible; };

            _busyCoverAdapter = new BusyCoverAdapter(rootGrid);
            
            // These callbacks share _busyCoverAdapter with QueryListData, so a finished message
            // load also clears the busy state of the query area.
            dialogMessageListView.Loading = () =>
            {
                dialogMessageListView.Visibility = Visibility.Hidden;
                _busyCoverAdapter.ShowLoading();
            };
            dialogMessageListView.LoadCompleted = () =>
            {
                dialogMessageListView.Visibility = Visibility.Visible;
                _busyCoverAdapter.IsBusy = false;
            };
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            PersonalitySettings.SetPostion(this);
            ServiceUnity.EnvironmentService.ShellView.SetOwner(this);
            // Defaults give a first query that covers missed and non-missed sessions but only
            // sessions that have messages.
            comboBoxMissing.SelectedValue = EnumTrueFalseAndAll.All;
            comboBoxHasMessages.SelectedValue = EnumTrueFalseAndAll.True;
            pagingBar.Load(_pagingBarArgs);
            // The paging action is attached after Load, and the first page is then fetched
            // directly.
            pagingBar.PagingAction = () => { QueryListData(); };
            QueryListData();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            PersonalitySettings.Store(this);
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Disposed on close; the next ShowInstance call then builds a fresh window, because a
            // closed window is no longer loaded.
            dialogMessageListView.Dispose();
        }

        private void Window_StateChanged(Object c, EventArgs o)
        {
            // Minimized is not stored, so restoring from the taskbar goes back to the last normal
            // or maximized state.
            if (WindowState != WindowState.Minimized)
            {
                _windowState = WindowState;
            }
        }


        public static void ShowInstance()
        {
            if (_instance == null || (_instance != null && !_instance.IsLoaded))
            {
                // Resolved through the container rather than constructed directly, so the
                // container supplies the window instance.
                _instance = _iocContainer.Resolve<HistoryView>();
            }

            _instance.Show();

            // Reapplies the remembered state, which also restores a window that was minimized when
            // this was called.
            _instance.WindowState = _instance._windowState;
            _instance.Activate();
        }


        private void QueryListData()
        {
            // The message list is hidden and emptied first so it never shows messages from a
            // session that may no longer be in the new result.
            dialogMessageListView.Visibility = Visibility.Hidden;
            dialogMessageListView.Clear();
            
            _busyCoverAdapter.ShowLoading();

            // Each filter is added only when it has a value, so empty controls place no condition
            // on the query.
            var args = new GetListDataArgs();

            if (staffChooseBox.StaffId.HasValue)
            {
                args.Parameters.Add(nameof(SessionOutDto.StaffId), staffChooseBox.StaffId.Value);
            }

            if (datePickerTimeRangeStart.SelectedDate.HasValue)
            {
                // The start date is sent as StartTime and the end date as EndTime.
                args.Parameters.Add(nameof(SessionOutDto.StartTime), datePickerTimeRangeStart.SelectedDate.Value);
            }

            if (datePickerTimeRangeEnd.SelectedDate.HasValue)
            {
                args.Parameters.Add(nameof(SessionOutDto.EndTime), datePickerTimeRangeEnd.SelectedDate.Value);
            }

            if (!string.IsNullOrEmpty(txtKeyword.Text))
            {
                // Keyword text is sent under the CustomerIP parameter name.
                args.Parameters.Add(nameof(SessionOutDto.CustomerIP), txtKeyword.Text);
            }

            // A customer chosen through the context menu wins over free text;
            // TxtCustomerName_OnTextChanged drops the id once the name text changes.
            if (_selectedCustomerId.HasValue)
            {
                args.Parameters.Add(nameof(SessionOutDto.CustomerId), _selectedCustomerId.Value);
            }
            else if (!string.IsNullOrEmpty(txtCustomerName.Text))
            {
                args.Parameters.Add(nameof(SessionOutDto.CustomerName), txtCustomerName.Text);
            }

            // All, like a null selection, adds no HasMessages parameter; only True and False do.
            if (comboBoxHasMessages.SelectedValue != null)
            {
                var v = (EnumTrueFalseAndAll)comboBoxHasMessages.SelectedValue;
                if (v == EnumTrueFalseAndAll.True)
                {
                    args.Parameters.Add(nameof(SessionOutDto.HasMessages),
                        true);
                }
                else if (v == EnumTrueFalseAndAll.False)
                {
                    args.Parameters.Add(nameof(SessionOutDto.HasMessages),
                        false);
                }
            }

            if (comboBoxMissing.SelectedValue != null)
            {
                var v = (EnumTrueFalseAndAll)comboBoxMissing.SelectedValue;
                if (v == EnumTrueFalseAndAll.True)
                {
                    // The missed filter is sent under the Missing parameter name as a
                    // boolean.
                    args.Parameters.Add(nameof(SessionOutDto.Missing),
                        true);
                }
                else if (v == EnumTrueFalseAndAll.False)
                {
                    args.Parameters.Add(nameof(SessionOutDto.Missing),
                        false);
                }
            }

            // This yields, for example, "EndTime DESC", the value used before any header is
            // clicked.
            args.OrderBy = _dataGridOrderByMemberName +
                           (_dataGridSortDirection == ListSortDirection.Ascending ? " ASC" : " DESC");
            // Paging values come from the bar's arguments, which the previous successful response
            // updated.
            args.PagingInfo.CurrentPage = _pagingBarArgs.CurrentPage;
            args.PagingInfo.PageSize = _pagingBarArgs.PageSize;
            var r = _sessionApi.GetSessionList(args);

            // On failure the cover stays up with the animation stopped and the server message
            // shown as its text, and the grid keeps its old rows.
            if (!r.Successful)
            {
                _busyCoverAdapter.Animation = false;
                _busyCoverAdapter.Text = r.Message;
                return;
            }

            // Clearing ItemsSource first makes the grid drop its previous rows before binding the
            // new page.
            dataGrid.ItemsSource = null;
            dataGrid.ItemsSource = r.NormalResult.Data.Data;

            var pagingInfo = r.NormalResult.Data.PagingInfo;
            // The bar's arguments take the server's paging values, so the next page request starts
            // from what the server returned.
            _pagingBarArgs.CurrentPage = pagingInfo.CurrentPage;
            _pagingBarArgs.TotalPage = pagingInfo.TotalPage;
            _pagingBarArgs.PageSize = pagingInfo.PageSize;
            _pagingBarArgs.TotalCount = pagingInfo.TotalCount;

            dialogMessageListView.Visibility = Visibility.Visible;
            _busyCoverAdapter.IsBusy = false;
        }

        private void StartCreateStaffLeaveMessageSession()
        {
            dialogMessageListView.View.Visibility = Visibility.Hidden;

            _busyCoverAdapter.ShowLoading();
        }

        /// <summary>
        /// Both outcomes release the busy cover and show the message list again; only failure also
        /// shows the server message in a dialog.
        /// </summary>
        private void EndCreateStaffLeaveMessageSession(
            ApiRequestResult<SessionAndDialogMessageOutDto> r)
        {
            if (!r.Successful)
            {
                _busyCoverAdapter.IsBusy = false;
                dialogMessageListView.View.Visibility = Visibility.Visible;
                MessageBox.Show(
                    r.Message,
                    ShellLanguage.Current.Notice,
                    MessageBoxButton.OK,
                    MessageBoxImage.Exclamation);
                return;
            }
            _busyCoverAdapter.IsBusy = false;

            dialogMessageListView.View.Visibility = Visibility.Visible;
        }

        private void TxtCustomerName_OnTextChanged(Object c, TextChangedEventArgs o)
        {
            // Typing a name drops the id chosen from the grid, so later queries filter by the
            // typed name instead.
            _selectedCustomerId = null;
        }

        private void BtnSearch_OnClick(Object c, RoutedEventArgs o)
        {
            QueryListData();
        }

        private void DataGrid_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var item = dataGrid.SelectedItem as SessionOutDto;
            _menuItemRemoveSelected.IsEnabled = item != null;
            _menuItemSearchSelected.IsEnabled = item != null;

            // With nothing selected, the search item goes back to its generic caption and both the
            // message list and the offline customer are cleared.
            if (item == null)
            {
                _menuItemSearchSelected.Header = ShellLanguage.Current.History_HistoryView_ContextMenu_SearchSelectedCustomer;
                dialogMessageListView.Clear();

                _sendOfflineMessageView.ClearCustomer();
                return;
            }

            _sendOfflineMessageView.SetCustomer(item.CustomerId, item.CustomerName);
            _menuItemSearchSelected.Header =
                string.Format(
                    ShellLanguage.Current.History_HistoryView_ContextMenu_SearchSelectedCustomer2,
                    item.CustomerName);

            // Loads the customer's conversation focused on the selected session and passes the
            // current keyword along, if there is one.
            var dialogMessageListViewLoadArgs = new DialogMessageListViewLoadArgs();
            dialogMessageListViewLoadArgs.CustomerId = item.CustomerId;
            dialogMessageListViewLoadArgs.FocusSessionId = item.Id;
            if (!string.IsNullOrEmpty(txtKeyword.Text))
            {
                dialogMessageListViewLoadArgs.Keyword = txtKeyword.Text;
            }

            dialogMessageListView.Load(dialogMessageListViewLoadArgs);
        }

        private void _menuItemRemoveSelected_Click(Object c, RoutedEventArgs o)
        {
            var item = dataGrid.SelectedItem as SessionOutDto;
            if (item == null)
            {
                return;
            }

            // The result of the remove call is not checked; the list is queried again either way.
            _sessionApi.RemoveSession(item.Id);

            QueryListData();
        }

        private void _menuItemSearchSelected_Click(Object c, RoutedEventArgs o)
        {
            var item = dataGrid.SelectedItem as SessionOutDto;
            if (item == null)
            {
                // With no selected row the name box is only emptied and no query runs.
                txtCustomerName.Text = string.Empty;
                return;
            }

            // The id is assigned after the text so that TxtCustomerName_OnTextChanged, which nulls
            // it, cannot undo it when it runs for this text change.
            txtCustomerName.Text = item.CustomerName;
            _selectedCustomerId = item.CustomerId;

            QueryListData();
        }

        private void DataGrid_OnSorting(Object c, DataGridSortingEventArgs o)
        {
            // Marking the event handled stops the grid's own in-memory sort, so the order comes
            // from the server through args.OrderBy.
            o.Handled = true;

            // Before the first successful query there are no rows, and header clicks change
            // nothing.
            if (dataGrid.ItemsSource == null)
            {
                return;
            }

            _dataGridOrderByMemberName = o.Column.SortMemberPath;

            // The direction flips on every header click, whatever the column: from the default
            // Descending, the first click gives Ascending and a click on another column then gives
            // Descending.
            if (_dataGridSortDirection == ListSortDirection.Ascending)
            {
                _dataGridSortDirection = ListSortDirection.Descending;
            }
            else
            {
                _dataGridSortDirection = ListSortDirection.Ascending;
            }

            // Only the clicked column shows the arrow; the sort itself happens in the next query.
            o.Column.SortDirection = _dataGridSortDirection;


            QueryListData();
        }

        private void TxtKeyword_KeyUp(Object c, KeyEventArgs o)
        {
            // Only Return starts a query; other keys just edit the keyword.
            if (o.Key == Key.Return)
            {
                QueryListData();
            }
        }
    }
}
