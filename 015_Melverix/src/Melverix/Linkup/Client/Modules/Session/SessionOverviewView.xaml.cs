/*
 * Hosts the session overview tree in a WPF user control and opens each tree node's own context
 * menu on right-click. The constructor stores the injected ISessionOverviewTree, except in the
 * designer, and the Loaded handler passes the XAML treeView to that tree's Initialize so the tree
 * fills it. A right-button press walks up from the clicked element to its TreeViewItem, focuses
 * that item and, while ShowContextMenu is true, opens the menu of the TreeNodeBase bound as its
 * DataContext. Two button handlers call ShowInstance on CustomerIconDescriptionView and
 * WebChatGuideView.
 */
using Microsoft.Web.WebView2.Wpf;
using Newtonsoft.Json.Linq;
using Prism.Events;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Core.Views;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using System.ComponentModel;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using TreeNodes;

namespace Melverix.Linkup.Client.Modules.Session
{
    /// <summary>
    /// SessionOverviewView.xaml 的交互逻辑
    /// </summary>
    public partial class SessionOverviewView : UserControl, INotifyPropertyChanged
    {
        private ISessionOverviewTree sessionOverviewTree;

        /// <summary>
        /// Defaults to true. When false, a right-click still focuses the item and marks the event
        /// handled, but no menu opens.
        /// </summary>
        private bool _showContextMenu = true;
        public bool ShowContextMenu
        {
            get { return _showContextMenu; }
            set { _showContextMenu = value; }
        }

        /// <summary>
        /// These field initializers read ServiceUnity before the constructor body runs, so the
        /// services are fetched even in design mode.
        /// </summary>
        private readonly SessionContextService SessionService = ServiceUnity.SessionService;
        private readonly IEventAggregator EventAggregator = ServiceUnity.EventAggregator;
        private readonly INavigationService NavigationService = ServiceUnity.NavigationService;

        public SessionOverviewView(ISessionOverviewTree sessionOverviewTree)
        {
            InitializeComponent();

            // In the designer the method returns after InitializeComponent, so the XAML is still
            // built but no tree is stored.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            this.sessionOverviewTree = sessionOverviewTree;
        }

        private void userControlRoot_Loaded(object sender, RoutedEventArgs e)
        {
            // WPF can raise Loaded again when the control is re-attached to a visual tree, and
            // then Initialize and InitializeSubscribe run again on the same treeView.
            sessionOverviewTree.Initialize(treeView);
            InitializeSubscribe();
        }

        private void InitializeSubscribe()
        {
        }

        #region treeView ContextMenu 事件处理

        /// <summary>
        /// 处理 TreeView 中鼠标右键按下事件，聚焦所点击的 TreeViewItem 并打开其节点的上下文菜单。
        /// </summary>
        /// <param name="sender"><see cref="TreeView"/>各子项触发的对象。</param>
        /// <param name="e">事件的参数。</param>
        private void TreeView_Item_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // OriginalSource is the innermost element hit, such as a TextBlock in the item
            // template. If it is not a DependencyObject, the as cast gives null and nothing
            // happens.
            var treeViewItem = FindAncestor<TreeViewItem>(e.OriginalSource as DependencyObject) as TreeViewItem;
            if (treeViewItem != null)
            {
                // Focus is set by hand because marking the event handled below stops the item's
                // own right-button handling.
                treeViewItem.Focus();

                if (ShowContextMenu)
                {
                    // Items whose DataContext is not a TreeNodeBase, or whose node has no menu,
                    // open nothing. The menu is opened directly through IsOpen.
                    var node = treeViewItem.DataContext as TreeNodeBase;
                    if (node != null && node.GetContextMenu() != null)
                    {
                        node.GetContextMenu().IsOpen = true;
                    }
                }

                // 阻止默认的右键选择行为
                e.Handled = true;
            }
        }

        /// <summary>
        /// 从可视化树中向上查找指定类型的祖先元素。
        /// </summary>
        /// <typeparam name="T">要查找的祖先类型。</typeparam>
        /// <param name="start">开始查找的依赖对象。</param>
        /// <returns>找到的第一个指定类型祖先，找不到则返回 null。</returns>
        private static DependencyObject FindAncestor<T>(DependencyObject start) where T : DependencyObject
        {
            // The match is on the exact type, so a subclass of T is not found. Visual elements
            // climb the visual tree, and content elements such as a Run inside a TextBlock climb
            // the logical tree. Reaching a root with no parent returns null.
            while (start != null && start.GetType() != typeof(T))
            {
                if (start is Visual)
                {
                    start = VisualTreeHelper.GetParent(start);
                }
                else
                {
                    start = LogicalTreeHelper.GetParent(start);
                }
            }
            return start;
        }
        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// 属性值发生更改时引发的事件。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 引发 <see cref="PropertyChanged"/> 事件。
        /// </summary>
        /// <param name="propertyName">发生更改的属性名称。</param>
        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// Both button handlers pass no state from this control to the views they show.
        /// </summary>
        private void BtnCustomerIconDescriptionView_Click(object sender, RoutedEventArgs e)
        {
            CustomerIconDescriptionView.ShowInstance();
        }

        private void cshView_Click(object sender, RoutedEventArgs e)
        {
            WebChatGuideView.ShowInstance();
        }

    }
}
