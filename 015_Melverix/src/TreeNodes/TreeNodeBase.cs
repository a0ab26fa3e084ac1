/*
 * Base for every node in the session overview tree. Each node holds its children in an observable
 * list, a depth one greater than its parent's, a reference to the owning tree, and the shared
 * services it reads from ServiceUnity. The constructor sets the depth and the tree and then calls
 * the virtual EventSubscribe. A derived override therefore runs before the derived constructor
 * body, and can rely only on field initializers. Selection and double-click go to SelectedEvent
 * and DefaultEvent. By default a selection clears the active customer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using NodeCollections;
using Prism.Events;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Modules.Session;

namespace TreeNodes
{
    abstract class TreeNodeBase : DependencyObject, INotifyPropertyChanged
    {
        public string GetNodeId() => this.nodeId;

        private readonly IEventAggregator eventAggregator = ServiceUnity.EventAggregator;
        private readonly SessionContextService sessionService = ServiceUnity.SessionService;
        private readonly LocalContextService localContextService = ServiceUnity.LocalContextService;
        private readonly StaffContextService staffContextService = ServiceUnity.StaffContext;
        private readonly CustomerContextService customerContextService = ServiceUnity.CustomerContext;

        /// <summary>
        /// A new GUID per instance, so node ids differ even between nodes for the same data.
        /// </summary>
        private string nodeId = Guid.NewGuid().ToString();

        private int depth = -1;

        public int Depth
        {
            get => this.depth;

            // Setting a depth renumbers the whole subtree. For example, setting 0 gives the
            // children 1 and the grandchildren 2.
            set
            {
                this.depth = value;

                // nodes is initialized as a field, so it already exists when the constructor sets
                // Depth.
                if (this.Nodes != null)
                {
                    foreach (TreeNodeBase item in this.Nodes)
                    {
                        item.Depth = value + 1;
                    }
                }
            }
        }

        protected IEventAggregator GetEventAggregator() => this.eventAggregator;

        protected SessionContextService GetSessionService() => this.sessionService;

        protected LocalContextService GetLocalContext() => this.localContextService;

        protected StaffContextService GetStaffContextService() => this.staffContextService;

        protected CustomerContextService GetCustomerContextService() => this.customerContextService;

        /// <summary>
        /// Always reports the node as expanded. There is no setter.
        /// </summary>
        public bool IsExpanded { get => true; }

        string header;
        public virtual string Header { get => header; set => header = value; }

        ContextMenu contextMenu;
        public ContextMenu GetContextMenu() => this.contextMenu;

        protected void SetContextMenu(ContextMenu menu) => this.contextMenu = menu;

        NodeList nodes = new NodeList();
        public NodeList Nodes => this.nodes;

        ISessionOverviewTree tree;
        public ISessionOverviewTree GetTree() => this.tree;

        private void SetTree(ISessionOverviewTree overviewTree) => this.tree = overviewTree;

        /// <summary>
        /// Depth is set before the tree so that EventSubscribe, called last, sees both.
        /// </summary>
        public TreeNodeBase(int d, ISessionOverviewTree tree)
        {
            this.Depth = d;
            this.SetTree(tree);

            this.EventSubscribe();
        }

        protected virtual void EventSubscribe()
        {
        }

        public virtual void DefaultEvent()
        {
        }

        /// <summary>
        /// Selecting a node that does not override this activates null, which clears the current
        /// customer.
        /// </summary>
        public virtual void SelectedEvent()
        {
            this.GetCustomerContextService().ActivateCustomerContext(null);
        }

        #region Child nodes
        public void AddChild(TreeNodeBase child)
        {
            // Setting the depth first also renumbers the child's existing subtree under this node.
            child.Depth = this.Depth + 1;
            this.nodes.Add(child);
        }

        public void RemoveChild(TreeNodeBase child)
        {
            // Removing a node that is not a child leaves the list unchanged.
            this.nodes.Remove(child);
        }

        public NodeList GetChildren() => this.nodes;
        #endregion

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when there are subscribers.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
