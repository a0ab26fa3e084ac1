/*
 * Two WPF tree controllers each bind an ObservableCollection of nodes to a TreeView as its
 * ItemsSource, so AddNode and Clear update the view directly. Double-clicking a selected detail
 * node opens a modal view built from that node's parent. The HTTP controller also subscribes to
 * the shared event aggregator's APIResponseEvent and attaches each response to the node whose Sign
 * matches. Setting IsExpanded changes the nodes already shown, and AddNode copies it onto each
 * node added later.
 */
using Prism.Events;
using Melverix.Linkup.Client.Console;
using Melverix.Linkup.Client.Core;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Input;

namespace TreeViews.Http
{
    internal class HttpTreeController
    {
        private TreeView _TreeView;
        /// <summary>
        /// Holds the expansion state so that nodes added after IsExpanded was set match the ones
        /// already in the tree.
        /// </summary>
        private bool _IsExpanded = false;

        public bool IsExpanded
        {
            get
            { return _IsExpanded; }
            set
            {
                _IsExpanded = value;
                foreach (var node in DataCollection)
                {
                    node.IsExpanded = _IsExpanded;
                }
            }
        }
        /// <summary>
        /// The field initializer runs before the constructor body, so the aggregator is set before
        /// Subscribe uses it.
        /// </summary>
        private IEventAggregator _EventAggregator = ServiceUnity.EventAggregator;

        private ObservableCollection<HttpTreeNode> DataCollection = new ObservableCollection<HttpTreeNode>();
        public ObservableCollection<HttpTreeNode> GetNodes() => this.DataCollection;
        public HttpTreeController(TreeView TreeView)
        {
            this._TreeView = TreeView;
            // Binding the collection itself means that later Add and Clear calls reach the tree
            // without further work.
            _TreeView.ItemsSource = DataCollection;
            _TreeView.MouseDoubleClick += TreeView_MouseDoubleClick;
            this.Subscribe();
        }

        private void Subscribe()
        {
            this._EventAggregator.GetEvent<APIResponseEvent>().Subscribe(this.APIResponse);
        }
        private void TreeView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Only a detail node leads to a view; any other selection leaves this null, so the
            // double-click does nothing.
            HttpTreeNode node = null;
            if (this._TreeView.SelectedItem is HttpTreeDetailNode detailNode)
            {
                node = detailNode.Parent;
            }
            if (node != null)
            {
                HttpTreeDetailNodeView form = new HttpTreeDetailNodeView(node);
                form.ShowDialog();
            }
        }

        public void AddNode(HttpTreeNode value)
        {
            // 将节点添加到TreeView中
            value.IsExpanded = this._IsExpanded;
            this.GetNodes().Add(value);
        }

        public void Clear()
        {
            this.DataCollection.Clear();
        }

        private void APIResponse(APIResponseEventArgs args)
        {
            // Scans from newest to oldest and stops at the first match, so if two nodes share a
            // Sign, the one added last gets the response; with no match, the response is dropped.
            for (int i = this.DataCollection.Count - 1; i >= 0; i--)
            {
                // Stops the loop rather than indexing past the end if the collection holds fewer
                // than i + 1 nodes.
                if (this.DataCollection.Count <= i) { break; }
                HttpTreeNode node = this.DataCollection[i];
                if (node.Sign == args.Sign)
                {
                    node.ResponseNode.Response = args.Response;
                    break;
                }
            }
        }
    }
}

namespace TreeViews.Websocket
{
    internal class WebsocketTreeController
    {
        private TreeView _TreeView;
        private bool _IsExpanded = false;

        public bool IsExpanded
        {
            get
            { return _IsExpanded; }
            set
            {
                _IsExpanded = value;
                foreach (var node in DataCollection)
                {
                    node.IsExpanded = _IsExpanded;
                }
            }
        }
        private ObservableCollection<WebsocketTreeNode> DataCollection = new ObservableCollection<WebsocketTreeNode>();
        public ObservableCollection<WebsocketTreeNode> GetNodes() => this.DataCollection;
        public WebsocketTreeController(TreeView TreeView)
        {
            this._TreeView = TreeView;
            _TreeView.ItemsSource = DataCollection;
            _TreeView.MouseDoubleClick += TreeView_MouseDoubleClick;
        }

        /// <summary>
        /// Unlike the HTTP view, this one receives the clicked detail's own Detail along with its
        /// parent.
        /// </summary>
        private void TreeView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (this._TreeView.SelectedItem is WebsocketTreeDetailNode detailNode)
            {
                WebsocketTreeDetailView form = new WebsocketTreeDetailView(detailNode.Parent, detailNode.Detail);
                form.ShowDialog();
            }
        }

        public void AddNode(WebsocketTreeNode value)
        {
            // 将节点添加到TreeView中
            value.IsExpanded = this._IsExpanded;
            this.GetNodes().Add(value);
        }

        public void Clear()
        {
            this.DataCollection.Clear();
        }
    }
}
