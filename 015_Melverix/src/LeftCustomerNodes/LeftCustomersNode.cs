/*
 * Group node under the Left header that lists customers who are offline. It starts from the
 * service's offline customer list, then keeps itself in step through customer status and removal
 * events, both handled on the UI thread.
 */
using CustomerTree;
using Prism.Events;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Client.Modules.Session;

namespace LeftCustomerNodes
{
    class LeftCustomersNode : CustomerGroupNode
    {
        public LeftCustomersNode(int depth, ISessionOverviewTree tree)
            : base(depth, tree)
        {
            Header = ShellLanguage.Current.Session_Tree_Left;

            var customers = GetCustomerContextService().GetOfflineCustomerContextList();
            foreach (var customer in customers)
            {
                if (customer == null)
                    continue;

                AddCustomerNode(customer);
            }
        }

        protected override void EventSubscribe()
        {
            GetEventAggregator()
                .GetEvent<CustomerStatusChangedEvent>().Subscribe(OnCustomerStatusChanged, ThreadOption.UIThread);

            GetEventAggregator()
                .GetEvent<CustomerRemovedEvent>().Subscribe(OnCustomerRemoved, ThreadOption.UIThread);
        }

        private void Handle(CustomerStatusChangedEventArgs args)
        {
            CustomerContext customerContext = args.CustomerContext;
            // A status event without a customer context is dropped.
            if (customerContext == null)
            {
                return;
            }

            // Going offline adds the customer and coming online removes it; the Contains checks
            // keep each customer at most once, so repeated events change nothing.
            if (!customerContext.Online)
            {
                if (!ContainsCustomerNode(customerContext))
                {
                    AddCustomerNode(customerContext);
                }
            }
            else
            {
                if (ContainsCustomerNode(customerContext))
                {
                    RemoveCustomerNode(customerContext);
                }
            }
        }

        private void OnCustomerStatusChanged(CustomerStatusChangedEventArgs obj)
        {
            Handle(obj);
        }

        private void OnCustomerRemoved(CustomerRemovedEventArgs customerParamter)
        {
            CustomerContext customerContext = customerParamter.CustomerContext;
            // Removal applies whatever the customer's online state; a customer not in the list is
            // ignored.
            if (customerContext == null) return;

            if (ContainsCustomerNode(customerContext))
            {
                RemoveCustomerNode(customerContext);
            }            
        }
    }
}
