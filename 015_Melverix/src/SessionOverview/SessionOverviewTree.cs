/*
 * Forms the invisible root of the session overview: it builds the top-level nodes, binds them to a
 * WPF TreeView, and keeps the view's selection in step with the activated session or customer. A
 * user selection calls the node's SelectedEvent, which may activate a context and so publish an
 * activation event. isSelecting makes the handlers ignore such events while that call runs, so the
 * tree does not reselect in reply to its own selection. Activations coming from elsewhere are
 * located by walking the generated TreeViewItem containers depth-first and selecting the match.
 * Initialize must run once before any selection or search, because treeView stays null until then.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LeftCustomerNodes;
using Prism.Events;
using SessionMenu;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Client.Modules.Session;
using StaffTreeNodes;
using TreeNodes;
using VisitingCustomerNodes;
using WaitingSessionTree;

namespace SessionOverview
{
    class SessionOverviewTree : TreeNodeBase, ISessionOverviewTree
    {
        private LocalContextService localContextService = ServiceUnity.LocalContextService;
        private TreeView treeView;
        /// <summary>
        /// Makes Initialize run only once. Later calls with another view are ignored.
        /// </summary>
        private bool isInitialcompleted = false;
        /// <summary>
        /// True only while a node's SelectedEvent runs from a view selection change.
        /// </summary>
        private bool isSelecting = false;

        /// <summary>
        /// Returns null before Initialize has supplied a view.
        /// </summary>
        public object GetSelectedItem()
        {
            if (treeView == null)
            {
                return null;
            }

            return treeView.SelectedItem;
        }

        /// <summary>
        /// Depth -1 puts the top-level nodes at depth 0. The tree reference is null because this
        /// node is the tree itself.
        /// </summary>
        public SessionOverviewTree() : base(-1, null)
        {
        }

        public void Initialize(TreeView view)
        {
            if (isInitialcompleted)
            {
                return;
            }

            // The flag is set before any work, so a repeated call cannot build the root nodes
            // twice.
            this.isInitialcompleted = true;

            // Root nodes are in Nodes before ItemsSource is bound. Nodes is observable, so later
            // additions still reach the view.
            CreateRootNodes();

            this.treeView = view;
            this.treeView.SelectedItemChanged += this.TreeViewSelectedItemChanged;
            this.treeView.MouseDoubleClick += this.TreeViewMouseDoubleClick;
            this.treeView.ItemsSource = Nodes;

            // The controller registers the main-menu entries in its constructor; no reference is
            // kept because navigation holds the delegates. It runs after the tree is bound: its
            // paths are hidden strings, and a path the navigation strip rejects must not leave
            // the tree empty.
            new SessionMenuController(this, ServiceUnity.NavigationService);
        }

        /// <summary>
        /// Non-node items are ignored. The flag covers only the synchronous SelectedEvent call, so
        /// events it publishes on this thread are skipped by the activation handlers.
        /// </summary>
        private void TreeViewSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (!(this.treeView.SelectedItem is TreeNodeBase node))
            {
                return;
            }

            this.isSelecting = true;
            node.SelectedEvent();
            this.isSelecting = false;
        }

        /// <summary>
        /// Acts on the selected item, so the double-click runs the default action of whatever node
        /// is selected at that moment.
        /// </summary>
        private void TreeViewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (!(this.treeView.SelectedItem is TreeNodeBase node))
            {
                return;
            }

            node.DefaultEvent();
        }

        /// <summary>
        /// The order of the AddChild calls is the display order: waiting sessions, my chat,
        /// visiting customers, customers who left.
        /// </summary>
        private void CreateRootNodes()
        {
            WaitingSessionsNode waitingSessionsNode = new WaitingSessionsNode(this.Depth + 1, this, this.GetLocalContext().StaffContext);
            this.AddChild(waitingSessionsNode);

            StaffNode myChatNode = new StaffNode(this.Depth + 1, this, this.localContextService.StaffContext)
            {
                Header = ShellLanguage.Current.Session_Tree_MyChat
            };

            this.AddChild(myChatNode);

            VisitingCustomersNode visitingNode = new VisitingCustomersNode(this.Depth + 1, this);
            LeftCustomersNode leftNode = new LeftCustomersNode(this.Depth + 1, this);

            this.AddChild(visitingNode);
            this.AddChild(leftNode);
        }

        /// <summary>
        /// Called from the base constructor, so both subscriptions exist as soon as the tree is
        /// created, before Initialize.
        /// </summary>
        protected override void EventSubscribe()
        {
            this.GetEventAggregator().GetEvent<SessionActivatedEvent>().Subscribe(this.OnSessionActivated);
            this.GetEventAggregator().GetEvent<CustomerActivatedEvent>().Subscribe(this.OnCustomerActivated);
        }

        /// <summary>
        /// Does nothing when no generated container shows this customer.
        /// </summary>
        public void Select(CustomerContext customerContext)
        {
            TreeViewItem item = FindTreeViewItem(customerContext);
            if (item != null)
            {
                item.IsSelected = true;
            }
        }

        public void Select(SessionContext sessionContext)
        {
            TreeViewItem item = FindTreeViewItem(sessionContext);
            if (item != null)
            {
                item.IsSelected = true;
            }
        }

        /// <summary>
        /// Scans the top-level containers in order and returns the first match found below any of
        /// them. Items without a generated container are skipped.
        /// </summary>
        private TreeViewItem FindTreeViewItem(CustomerContext customerContext)
        {
            foreach (var item in treeView.Items)
            {
                var treeViewItem = treeView.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;

                if (treeViewItem != null)
                {
                    var foundItem = FindTreeViewItemRecursive(treeViewItem, customerContext);

                    if (foundItem != null)
                        return foundItem;
                }
            }

            return null;
        }

        /// <summary>
        /// Depth-first and pre-order: the item itself is checked before its children, so the first
        /// customer node with this context wins.
        /// </summary>
        private TreeViewItem FindTreeViewItemRecursive(TreeViewItem treeViewItem, CustomerContext match)
        {
            var tag = treeViewItem.DataContext as SessionOverviewTreeCustomerNode;

            if (tag != null && tag.CustomerContext == match)
                return treeViewItem;

            foreach (var item in treeViewItem.Items)
            {
                var childTreeViewItem = treeViewItem.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;

                if (childTreeViewItem != null)
                {
                    var foundItem = FindTreeViewItemRecursive(childTreeViewItem, match);
                    if (foundItem != null)
                        return foundItem;
                }
            }

            return null;
        }

        /// <summary>
        /// Same walk as the customer search, but it matches session nodes by their Session.
        /// </summary>
        private TreeViewItem FindTreeViewItem(SessionContext sessionContext)
        {
            foreach (var item in treeView.Items)
            {
                var treeViewItem = treeView.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;

                if (treeViewItem != null)
                {
                    var foundItem = FindTreeViewItemRecursive(treeViewItem, sessionContext);

                    if (foundItem != null)
                        return foundItem;
                }
            }

            return null;
        }

        /// <summary>
        /// Matches on a SessionOverviewTreeSessionNode data context whose Session equals the
        /// context (==). The first match in pre-order is returned.
        /// </summary>
        private TreeViewItem FindTreeViewItemRecursive(TreeViewItem treeViewItem, SessionContext match)
        {
            var tag = treeViewItem.DataContext as SessionOverviewTreeSessionNode;

            if (tag != null && tag.Session == match)
                return treeViewItem;

            foreach (var item in treeViewItem.Items)
            {
                var childTreeViewItem = treeViewItem.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;

                if (childTreeViewItem != null)
                {
                    var foundItem = FindTreeViewItemRecursive(childTreeViewItem, match);
                    if (foundItem != null)
                        return foundItem;
                }
            }

            return null;
        }

        /// <summary>
        /// Skipped while the tree's own selection is being handled. Otherwise the session's node is
        /// selected if its container exists.
        /// </summary>
        private void OnSessionActivated(SessionActivatedEventArgs e)
        {
            if (this.isSelecting)
            {
                return;
            }

            TreeViewItem item = FindTreeViewItem(e.SessionContext);
            if (item != null)
            {
                item.IsSelected = true;
            }
        }

        /// <summary>
        /// Customer counterpart of OnSessionActivated, with the same echo guard.
        /// </summary>
        private void OnCustomerActivated(CustomerActivatedEventArgs e)
        {
            if (this.isSelecting)
            {
                return;
            }

            TreeViewItem item = FindTreeViewItem(e.CustomerContext);
            if (item != null)
            {
                item.IsSelected = true;
            }
        }
    }
}
