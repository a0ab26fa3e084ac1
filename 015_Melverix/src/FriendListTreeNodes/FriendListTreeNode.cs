/*
 * Tree node that mirrors the friend list as one child node per staff context, with a context menu
 * that opens the friend list view. It keeps its children in step by listening to two aggregator
 * events. A friend-list update reconciles the children against the new list, and a staff-removed
 * event drops the one matching child. Children are matched to staff contexts with ==, and the add,
 * remove and lookup helpers each scan the current children linearly.
 */
using Prism.Events;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Modules.Session;
using StaffTreeNodes;
using TreeNodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace FriendListTreeNodes
{
    class FriendListTreeNode : TreeNodeBase
    {
        private ContextMenu _Menu;

        /// <summary>
        /// Subscribes before the menu is built; the node has no children until the first
        /// friend-list update arrives.
        /// </summary>
        public FriendListTreeNode(int depth, ISessionOverviewTree owner)
            : base(depth, owner)
        {
            this.Header = "好友列表";       
            this.EventSubscribe();
            this.InitMenu();
            if (null != _Menu)
                this.SetContextMenu(_Menu);
        }
        void InitMenu()
        {
            _Menu = new ContextMenu();
            MenuItem mi;

            mi = new MenuItem { Header = "查看好友" };
            mi.Click += delegate { FriendListView.ShowInstance(); };
            _Menu.Items.Add(mi);
        }

        protected override void EventSubscribe()
        {
            this.GetEventAggregator().GetEvent<FriendListUpdatedEvent>().Subscribe(this.FriendListUpdateListener);
            // Removal notifications are delivered on the UI thread through ThreadOption.UIThread,
            // while the update subscription uses the default option.
            this.GetEventAggregator().GetEvent<StaffRemovedEvent>().Subscribe(this.StaffRemovedListener, ThreadOption.UIThread);
        }

        void FriendListUpdateListener(FriendListUpdatedEventArgs e)
        {
            this.InitFriendNodes(e.FriendList);
        }

        void StaffRemovedListener(StaffRemovedEventArgs e)
        {
            var staff = e.StaffContext;
            if (null == staff)
            {
                return;
            }

            if (this.ContainsStaffNode(staff))
            {
                this.RemoveStaffNode(staff);
            }
        }

        /// <summary>
        /// Reconciles children with the given list: adds a node for each staff not yet shown, then
        /// removes staff nodes whose context is no longer listed. For example, children A,B with
        /// list B,C end as B,C. The list is enumerated directly, so it must not be null.
        /// </summary>
        void InitFriendNodes(List<StaffContext> staffs)
        {
            foreach (var staff in staffs)
            {
                if (!this.ContainsStaffNode(staff))
                {
                    this.AddStaffNode(staff);
                }
            }
            // Removals are gathered first and applied after the loop, so the children are not
            // modified while being enumerated.
            var removeNodes = new List<StaffNode>();
            foreach (var node in this.GetChildren())
            {
                StaffNode staffNode = node as StaffNode;
                if (null != staffNode)
                {
                    if (!staffs.Contains(staffNode.StaffContext))
                    {
                        // remove node
                        removeNodes.Add(staffNode);
                    }
                }
            }
            foreach (var staffNode in removeNodes)
            {
                this.RemoveChild(staffNode);
            }
        }

        StaffNode GetStaffNodeByStaffContext(StaffContext staff)
        {
            foreach (var node in this.GetChildren())
            {
                var staffNode = node as StaffNode;
                if (null != staffNode)
                {
                    if (staffNode.StaffContext == staff)
                    {
                        return staffNode;
                    }
                }
            }
            return null;
        }

        protected void AddStaffNode(StaffContext staff)
        {
            // The child sits one level deeper than this node.
            var node = new StaffNode(this.Depth + 1, this.GetTree(), staff);
            this.AddChild(node);
        }

        protected void RemoveStaffNode(StaffContext staff)
        {
            var tmp = this.GetStaffNodeByStaffContext(staff);
            if (null != tmp)
            {
                this.RemoveChild(tmp);
            }
        }

        protected bool ContainsStaffNode(StaffContext staff)
        {
            foreach (var node in this.GetChildren())
            {
                var q = node as StaffNode;
                if (null != q)
                {
                    if (q.StaffContext == staff)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
