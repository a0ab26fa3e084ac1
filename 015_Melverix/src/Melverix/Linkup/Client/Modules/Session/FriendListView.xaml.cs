/*
 * A friend-relationship window opened through the static ShowInstance, which keeps one shared
 * instance and builds a new one from the Prism container only when none exists or the earlier one
 * is no longer loaded. A BusyCoverAdapter is placed over the root grid when the window is created,
 * and the Cancel button closes the window.
 */
using AutoMapper;
using Prism.Ioc;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using System.Windows;
using System.Windows.Input;

namespace Melverix.Linkup.Client.Modules.Session
{
    /// <summary>
    /// 朋友关系界面
    /// </summary>
    public partial class FriendListView : WindowBase
    {
        public FriendListView()
        {
            InitializeComponent();
            // The adapter wraps rootGrid, so InitializeComponent must run first to create that
            // element.
            this._busyCoverAdapter = new BusyCoverAdapter(this.rootGrid);
        }

        private void data_Loaded(object sender, RoutedEventArgs e)
        {
            this.LoadSelectTreeData();
        }

        private void LoadSelectTreeData()
        {
        }

        private void DelSelectTreeData()
        {
        }

        public static void ShowInstance()
        {
            // A closed WPF window reports IsLoaded as false and cannot be shown again, so a fresh
            // instance is resolved in its place.
            if (_window == null || (_window != null && _window.IsLoaded == false))
            {
                _window = _container.Resolve<FriendListView>();
            }
            _window.Show();
            // Setting Normal restores a minimized window before Activate brings it to the front.
            _window.WindowState = WindowState.Normal;
            _window.Activate();
        }

        private void button_Add_Click(object sender, RoutedEventArgs e)
        {

        }

        private void button_Remove_Click(object sender, RoutedEventArgs e)
        {

        }

        private void button_AddAll_Click(object sender, RoutedEventArgs e)
        {

        }

        private void button_RemoveAll_Click(object sender, RoutedEventArgs e)
        {

        }

        private void listBoxStaff_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

        }

        private void listboxFriend_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

        }

        private void button_UserUp_Click(object sender, RoutedEventArgs e)
        {

        }

        private void button_UserDown_Click(object sender, RoutedEventArgs e)
        {

        }

        private void button_OK_Click(object sender, RoutedEventArgs e)
        {

        }

        private void button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #region 字段信息
        /// <summary>
        /// Shared by every call to ShowInstance and holds the window it last created.
        /// </summary>
        private static FriendListView _window;
        private static readonly IContainerExtension _container = ServiceUnity.Container;
        //服务
        private static readonly SessionContextService _sessionService = ServiceUnity.SessionService;
        private static readonly LocalContextService _sessionContext = ServiceUnity.LocalContextService;
        private static readonly Prism.Events.IEventAggregator _eventAggregator = ServiceUnity.EventAggregator;
        private IAuthorityService _authorityService = ServiceUnity.AuthorityService;
        private readonly StaffContextService _staffContextService = ServiceUnity.StaffContext;
        private BusyCoverAdapter _busyCoverAdapter = null!;
        #endregion
    }
}
