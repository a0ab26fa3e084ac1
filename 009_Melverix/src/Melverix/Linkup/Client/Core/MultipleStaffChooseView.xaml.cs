/*
 * A modal dialog that lists staff in a grid with a check state for each row and returns the
 * checked ones. Before showing it, callers may set ExceptStaffList to hide given staff and
 * StaffOnline to keep only online or only offline staff. Window_Loaded builds the rows from the
 * staff context service, wrapping each entry in StaffContextOnView so its Selected flag can be
 * toggled. After ShowDialog returns true, SelectedStaffList holds the checked staff and
 * SelectedStaff holds the first of them.
 */
using Prism.Events;
using Prism.Ioc;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Common;
using Melverix.Linkup.Server.Models.Dto;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// MultipleStaffChooseView.xaml 的交互逻辑
    /// </summary>
    public partial class MultipleStaffChooseView : Window
    {

        /// <summary>
        /// These services are read from ServiceUnity once, when the class is first used, and every
        /// instance of the dialog shares them.
        /// </summary>
        private static readonly IContainerProvider _container = ServiceUnity.Container;
        private static readonly SessionContextService _session = ServiceUnity.SessionService;
        private static readonly IEventAggregator _eventAggregator = ServiceUnity.EventAggregator;
        private static readonly LocalContextService _localContext = ServiceUnity.LocalContextService;
        private static readonly StaffContextService _staffContextService = ServiceUnity.StaffContext;

        /// <summary>
        /// 列表中显示的员工
        /// </summary>
        private List<StaffContextOnView> staffDtoListOffline;

        /// <summary>
        /// 过滤是否在线  为空不过滤
        /// </summary>
        public bool? StaffOnline { get; set; }

        /// <summary>
        /// 排除的员工列表，可以未空，为空表示不排除
        /// 用于排除已经被自己分配给客户的客服
        /// </summary>
        public List<StaffContext> ExceptStaffList { get; set; }

        /// <summary>
        /// 被选中的员工列表
        /// </summary>
        public List<StaffContext> SelectedStaffList { get; set; }

        /// <summary>
        /// Meant for single choice. It is null when nothing was confirmed or the list is empty;
        /// otherwise it is the first checked staff member in grid order.
        /// </summary>
        public StaffContext SelectedStaff
        {
            get
            {
                if (SelectedStaffList == null || SelectedStaffList.Count == 0) return null;
                return SelectedStaffList[0];
            }
        }

        public MultipleStaffChooseView()
        {
            InitializeComponent();

            Title = ShellLanguage.Current.Core_MultipleStaffChooseView_Title;
            btnOK.Content = ShellLanguage.Current.Core_MultipleStaffChooseView_OK;
            btnCancel.Content = ShellLanguage.Current.Core_MultipleStaffChooseView_Cancel;
            columnSelect.Header = ShellLanguage.Current.Core_MultipleStaffChooseView_DataGrid_Select;
            columnEmployee.Header = ShellLanguage.Current.Core_MultipleStaffChooseView_DataGrid_Employee;
            columnStatus.Header = ShellLanguage.Current.Core_MultipleStaffChooseView_DataGrid_Status;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Each StaffContext from the service is wrapped, so the grid can bind to a Selected
            // flag without changing the StaffContext itself.
            staffDtoListOffline = new List<StaffContextOnView>();
            foreach (var item in _staffContextService.GetStaffContextList())
            {
                StaffContextOnView dtoOnView = new StaffContextOnView(item);
                staffDtoListOffline.Add(dtoOnView);
            }
            if (ExceptStaffList != null && ExceptStaffList.Count > 0)
            {
                // Each excluded entry removes at most one row: the first wrapper whose
                // StaffContext matches it under ==. Entries with no match are skipped.
                foreach (StaffContext item in ExceptStaffList)
                {
                    StaffContextOnView removeItem = staffDtoListOffline.FirstOrDefault(c => c != null && c.StaffContext == item);
                    if (removeItem != null)
                    {
                        staffDtoListOffline.Remove(removeItem);
                    }
                }
            }
            //在线离线过滤
            if (StaffOnline != null)
            {
                // Example: with 5 staff, 1 excluded and StaffOnline set to true, if 2 of the
                // remaining 4 are online the grid shows those 2. Leaving StaffOnline null shows
                // all 4.
                staffDtoListOffline=staffDtoListOffline.Where(c => c.StaffContext.Online == StaffOnline.Value).ToList();
            }
            // The grid binds to this list, and btnOK_Click later reads the Selected flags from
            // this same list.
            dataGridServiceList.ItemsSource = staffDtoListOffline;
        }

        /// <summary>
        /// 点击行的的时候勾选上该行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridServiceList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Each change of the grid's selected item flips that row's Selected flag. When the
            // selection is cleared, SelectedItem is null and nothing changes.
            StaffContextOnView staffOnView = dataGridServiceList.SelectedItem as StaffContextOnView;
            if (staffOnView == null) return;
            staffOnView.Selected = !staffOnView.Selected;
        }

        /// <summary>
        /// 点击确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // With no grid row selected, a notice is shown and the dialog stays open.
            if (dataGridServiceList.SelectedItems.Count == 0)
            {
                MessageBox.Show(ShellLanguage.Current.Core_MultipleStaffChooseView_DataGrid_SelectNotice, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            // Collects the StaffContext of every row whose Selected flag is true, in list order.
            SelectedStaffList = staffDtoListOffline.Where(c => c.Selected).Select(c => c.StaffContext).ToList();
            // Setting DialogResult needs the window to have been opened with ShowDialog; it makes
            // ShowDialog return true.
            DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// 点击取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog then returns false, and SelectedStaffList keeps whatever value the caller
            // gave it.
            DialogResult = false;
            this.Close();
        }
    }

    /// <summary>
    /// A grid row wrapper that pairs a StaffContext with a check flag. Only Selected raises
    /// PropertyChanged, so the check column refreshes when it changes but a replaced StaffContext
    /// does not.
    /// </summary>
    public class StaffContextOnView : INotifyPropertyChanged
    {
        private bool _Selected;
        public bool Selected
        {
            get { return _Selected; }
            set
            {
                _Selected = value;
                OnPropertyChanged("Selected");
            }
        }

        private StaffContext _StaffContext;
        public StaffContext StaffContext
        {
            get { return _StaffContext; }
            set
            {
                _StaffContext = value;
            }
        }

        public StaffContextOnView(StaffContext staffContext)
        {
            this.StaffContext = staffContext;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
