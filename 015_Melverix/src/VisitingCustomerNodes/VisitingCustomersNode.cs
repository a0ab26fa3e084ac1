/*
 * Group node under the Visiting header that lists online customers whose status is Idle. It fills
 * from the service's Idle list, then reacts to customer status changes on the UI thread and adds
 * customers that become Idle.
 */
using CustomerTree;
using Prism.Events;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Client.Modules.Session;
using Melverix.Linkup.Infrastructure;

namespace VisitingCustomerNodes
{
    class VisitingCustomersNode : CustomerGroupNode
    {
        public VisitingCustomersNode(int depth, ISessionOverviewTree tree)
            : base(depth, tree)
        {
            Header = ShellLanguage.Current.Session_Tree_Visiting;

            var customers = GetCustomerContextService().GetOnlineCustomerContextList(EnumCustomerOnlineStatus.Idle);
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
        }

        /// <summary>
        /// Removal happens only when the previous status was Idle. A change between two other
        /// statuses never touches this list.
        /// </summary>
        private void Handle(CustomerStatusChangedEventArgs args)
        {
            // A status event without a customer context is ignored.
            CustomerContext customerContext = args.CustomerContext;
            if (customerContext == null)
            {
                return;
            }

            // Idle customers are added at most once; the Contains check means repeated Idle events
            // change nothing.
            if (customerContext.Status == EnumCustomerOnlineStatus.Idle)
            {
                if (!ContainsCustomerNode(customerContext))
                {
                    AddCustomerNode(customerContext);
                }
            }
            else
            { 
                // The previous status comes from the event arguments, not from this node, so
                // removal depends on the sender reporting Idle as OldStatus.
                if (args.OldStatus == EnumCustomerOnlineStatus.Idle && ContainsCustomerNode(customerContext))
                {
                    RemoveCustomerNode(customerContext);
                }
            }
        }

        /// <summary>
        /// Forwards to Handle, which is called only from here.
        /// </summary>
        private void OnCustomerStatusChanged(CustomerStatusChangedEventArgs obj)
        {
            Handle(obj);
        }
    }
}
