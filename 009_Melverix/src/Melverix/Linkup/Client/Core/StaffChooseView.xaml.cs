/*
 * Dialog window that lets the user pick staff from the staff context service's list, leaving out
 * excluded entries and optionally keeping only those in a given online state. The caller sets
 * ExceptStaffList and StaffOnline before the load handler runs. After DialogResult comes back
 * true, the caller reads SelectedStaffList or SelectedStaff.
 */
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using Melverix.Linkup.Client.Languages;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// StaffChooseView.xaml 的交互逻辑
    /// </summary>
    public partial class StaffChooseView : Window
    {
        /// <summary>
        /// 获取或设置客服是否正处于在线状态
        /// </summary>
        public bool? StaffOnline { get; set; }
        /// <summary>
        /// 获取或设置需要排除的客服列表
        /// </summary>
        public List<StaffContext> ExceptStaffList { get; set; }
        /// <summary>
        /// 获取选中的客服列表
        /// </summary>
        public List<StaffContext> SelectedStaffList { get; set; }
        /// <summary>
        /// 获取一个客服对象，它表示当前选中的客服列表中的第一个客服
        /// </summary>
        public StaffContext SelectedStaff
        {
            get
            {
                // No selection, or an unset list, gives null instead of throwing; when several
                // staff are chosen, only the first is returned.
                if (SelectedStaffList == null || SelectedStaffList.Count == 0)
                {
                    return null;
                }
                return SelectedStaffList[0];
            }
        }

        public StaffChooseView()
        {
            InitializeComponent();
        }

        #region Dependency services

        static readonly StaffContextService _StaffService = ServiceUnity.StaffContext;

        #endregion

        private void WindowLoaded(object sender, RoutedEventArgs e)
        {
            var staffList = _StaffService.GetStaffContextList();
            if (ExceptStaffList != null && ExceptStaffList.Count > 0)
            {
                foreach (var staff in ExceptStaffList)
                {
                    // Exclusion matches by reference, not by value, so a different object with the
                    // same staff data is not removed.
                    var kitem = staffList.FirstOrDefault(c =>
                            {
                                return c != null && ReferenceEquals(c, staff);
                            });
                    if (kitem != null)
                    {
                        staffList.Remove(kitem);
                    }
                }
            }
            // A null StaffOnline shows everyone; true or false keeps only the staff whose Online
            // value equals it.
            if (StaffOnline != null)
            {
                staffList = staffList.Where(c => c.Online == StaffOnline.Value).ToList();
            }
            dataGridServiceList.ItemsSource = staffList;
        }

        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            var selectedItems = dataGridServiceList.SelectedItems;
            // Clicking OK with nothing selected shows a notice and keeps the dialog open.
            if (selectedItems.Count == 0)
            {
                MessageBox.Show(ShellLanguage.Current.Core_StaffChooseView_SelectNotice,
                    ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            // The grid's selected items are cast to StaffContext, the element type of the list
            // bound in the load handler.
            SelectedStaffList = selectedItems.Cast<StaffContext>().ToList();
            DialogResult = true;
            Close();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
