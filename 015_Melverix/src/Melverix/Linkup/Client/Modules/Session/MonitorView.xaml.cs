/*
 * Monitor window with a tree of one StaffNode per staff member from StaffContextService, built
 * when the window loads. Selecting a tree node calls that node's SelectedEvent. The two Select
 * methods required by ISessionOverviewTree do nothing here. ShowInstance keeps a single window in
 * the static _window and replaces it once it is no longer loaded.
 */
using Prism.Ioc;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using NodeCollections;
using StaffTreeNodes;
using System.Windows;
using System.Windows.Controls;
using TreeNodes;

namespace Melverix.Linkup.Client.Modules.Session
{
    /// <summary>
    /// 监控界面：列出全部客服及其聊天中、转接中的会话，选中会话即在聊天界面查看其对话
    /// </summary>
    public partial class MonitorView : WindowBase, ISessionOverviewTree
    {
        public MonitorView()
        {
            InitializeComponent();
            this.Title = ShellLanguage.Current.Session_MonitorView_Title;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Initialize(treeView);
        }

        /// <summary>
        /// One staff node per known staff member; each node keeps its sessions current from the
        /// session events.
        /// </summary>
        public void Initialize(TreeView view)
        {
            NodeList nodes = new NodeList();
            foreach (var staffContext in _staffContextService.GetStaffContextList())
            {
                nodes.Add(new StaffNode(0, this, staffContext));
            }
            // The selected item may be something other than a TreeNodeBase, or null; then nothing
            // is called.
            view.SelectedItemChanged += (sender, e) => (view.SelectedItem as TreeNodeBase)?.SelectedEvent();
            view.ItemsSource = nodes;
        }

        /// <summary>
        /// The monitor only watches: the selection follows the staff member's clicks, not the
        /// activated customer or session.
        /// </summary>
        public void Select(CustomerContext customerContext)
        {
        }

        public void Select(SessionContext sessionContext)
        {
        }

        public static void ShowInstance()
        {
            // A closed window is no longer loaded, so a new one is resolved from the container
            // instead of reusing it.
            if (_window == null || (_window != null && _window.IsLoaded == false))
            {
                _window = _container.Resolve<MonitorView>();
            }
            _window.Show();
            // Restores a minimized window before activating it.
            _window.WindowState = WindowState.Normal;
            _window.Activate();
        }

        #region 字段信息
        private static MonitorView _window;
        private static readonly IContainerExtension _container = ServiceUnity.Container;
        private readonly StaffContextService _staffContextService = ServiceUnity.StaffContext;
        #endregion
    }
}
