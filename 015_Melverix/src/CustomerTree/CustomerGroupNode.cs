/*
 * Keeps the customer nodes of one group in the session overview tree, each matched to its
 * CustomerContext with ==. Derived groups add, remove and test for nodes through the protected
 * methods, and lookups scan the direct children only. Adding a node also starts a background task
 * that waits briefly and then, on the UI thread, selects the new customer in the tree. That
 * happens only when the customer is the activated one, or the last activated one while none is
 * active.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Modules.Session;
using TreeNodes;

namespace CustomerTree
{
    class CustomerGroupNode : TreeNodeBase
    {
        public CustomerGroupNode(int depth, ISessionOverviewTree tree) : base(depth, tree)
        {
        }

        /// <summary>
        /// Returns the first direct child that is a customer node for this context, or null when
        /// none matches.
        /// </summary>
        private SessionOverviewTreeCustomerNode FindCustomerNode(CustomerContext customerContext)
        {
            foreach (TreeNodeBase child in this.GetChildren())
            {
                SessionOverviewTreeCustomerNode node = child as SessionOverviewTreeCustomerNode;

                if (node != null && node.CustomerContext == customerContext)
                {
                    return node;
                }
            }

            return null;
        }

        protected void AddCustomerNode(CustomerContext customerContext)
        {
            SessionOverviewTreeCustomerNode node = new SessionOverviewTreeCustomerNode(this.Depth + 1, this.GetTree(), customerContext);
            // The node already has Depth + 1 from its constructor, so adding it to Nodes directly
            // gives the same depth that AddChild would set.
            Nodes.Add(node);

            Task.Run(() =>
            {
                // Select only finds nodes whose TreeViewItem container already exists, so the
                // selection waits off the UI thread and then queues behind the UI work that shows
                // the new node.
                Thread.Sleep(10);

                // With no current WPF application there is no dispatcher to run on, so the
                // selection is skipped.
                if (Application.Current == null)
                {
                    return;
                }

                // Invoke blocks this pool task until the selection has run on the UI thread.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // The activated customer takes precedence. The last activated customer is
                    // reselected only while nothing is active, so a re-added node for it gets its
                    // selection back.
                    if (customerContext == this.GetCustomerContextService().ActivatedCustomerContext)
                    {
                        this.GetTree().Select(customerContext);
                    }
                    else if (this.GetCustomerContextService().ActivatedCustomerContext == null
                        && customerContext == this.GetCustomerContextService().LastActivatedCustomerContext)
                    {
                        this.GetTree().Select(customerContext);
                    }
                });
            });
        }

        protected void RemoveCustomerNode(CustomerContext customerContext)
        {
            // Removing a context that has no node here does nothing.
            SessionOverviewTreeCustomerNode node = FindCustomerNode(customerContext);

            if (node != null)
                RemoveChild(node);
        }

        /// <summary>
        /// Uses the same child scan as FindCustomerNode but only reports whether a match exists.
        /// </summary>
        protected bool ContainsCustomerNode(CustomerContext customerContext)
        {
            foreach (TreeNodeBase child in this.GetChildren())
            {
                SessionOverviewTreeCustomerNode node = child as SessionOverviewTreeCustomerNode;

                if (node != null && node.CustomerContext == customerContext)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
