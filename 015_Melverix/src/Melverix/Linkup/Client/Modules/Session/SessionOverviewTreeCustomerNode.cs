/*
 * Shows one customer as a tree node headed by the customer's name, with a context menu chosen from
 * the customer's online status. Selecting the node points the menu's data at this customer and
 * activates its context through the customer service.
 */
using System.Windows.Controls;
using CustomerMenus;
using Prism.Ioc;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using TreeNodes;

namespace Melverix.Linkup.Client.Modules.Session
{
    class SessionOverviewTreeCustomerNode : TreeNodeBase
    {
        /// <summary>
        /// The services are static, so they are shared by every customer node and read from
        /// ServiceUnity once, when the class is first used.
        /// </summary>
        private static readonly SessionContextService SessionService = ServiceUnity.SessionService;
        private static readonly ITrayNotifyService TrayNotifyService = ServiceUnity.TrayNotifyService;
        private static readonly LocalContextService LocalContextService = ServiceUnity.LocalContextService;
        private static readonly IContainerExtension Container = ServiceUnity.Container;
        private static readonly CustomerContextService CustomerService = ServiceUnity.CustomerContext;

        /// <summary>
        /// Kept so that SelectedEvent can refresh the menu's Data. It is null for statuses that
        /// have no menu.
        /// </summary>
        private ContextMenuEx customerCtxMenu;

        private CustomerContext customerContext;

        /// <summary>
        /// Only the constructor assigns the context. The private setter gives no other route to
        /// change it.
        /// </summary>
        public CustomerContext CustomerContext
        {
            get => customerContext;
            private set => customerContext = value;
        }

        public SessionOverviewTreeCustomerNode(int d, ISessionOverviewTree tree, CustomerContext context) : base(d, tree)
        {
            this.customerContext = context;

            // The context and its Customer must be non-null here, or the constructor throws before
            // any menu is built.
            this.Header = context.Customer.Name;

            // Statuses other than Unknow and Idle leave the menu null, and then no context menu
            // is set.
            switch (context.Status)
            {
                case EnumCustomerOnlineStatus.Unknow:
                    this.customerCtxMenu = CustomerContextMenus.GetStaffMenu();
                    break;
                case EnumCustomerOnlineStatus.Idle:
                    this.customerCtxMenu = CustomerContextMenus.GetCustomerMenu(context);
                    break;
            }

            if (this.customerCtxMenu != null)
                SetContextMenu(this.customerCtxMenu);
        }

        public override void SelectedEvent()
        {
            // A node without a context leaves the current activation unchanged instead of
            // activating null.
            if (this.customerContext == null)
            {
                return;
            }

            // Customers whose status had no case above have no menu; otherwise the menu's Data
            // is refreshed on each selection so its commands act on this customer.
            if (this.customerCtxMenu != null)
                this.customerCtxMenu.Data = this.customerContext;
            // Unlike the base SelectedEvent, which activates null, this makes this customer the
            // active one.
            CustomerService.ActivateCustomerContext(this.customerContext);
        }

        /// <summary>
        /// Double-clicking a customer node does nothing.
        /// </summary>
        public override void DefaultEvent()
        {
        }
    }
}
