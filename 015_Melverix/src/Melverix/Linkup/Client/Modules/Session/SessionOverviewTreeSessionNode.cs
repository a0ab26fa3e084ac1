/*
 * Base tree leaf for one session as seen by one staff member. It holds the session and staff
 * contexts, an optional ContextMenuEx that AcceptTransferNode and ActiveSessionNode set, and a
 * header that defaults to the customer's name. Selecting the node writes the session into that
 * menu and activates the session's customer. Customer update events clear the cached header, so
 * the next read rebuilds it.
 */
using Melverix.Linkup.Client.Core;
using TreeNodes;

namespace Melverix.Linkup.Client.Modules.Session
{
    abstract class SessionOverviewTreeSessionNode : TreeNodeBase
    {
        /// <summary>
        /// SelectedEvent writes the session into this menu's Data, so the menu carries the selected
        /// node's session.
        /// </summary>
        private ContextMenuEx _contextMenu;
        protected ContextMenuEx GetSessionContextMenu()
        {
            return _contextMenu;
        }

        protected void SetContextMenu(ContextMenuEx contextMenu)
        {
            _contextMenu = contextMenu;
        }

        private StaffContext _staffContext;
        public StaffContext StaffContext
        {
            get { return _staffContext; }
            protected set { _staffContext = value; }
        }

        private SessionContext _session;
        public SessionContext Session
        {
            get { return _session; }
            protected set { _session = value; }
        }

        private string _header;
        public override string Header
        {
            get
            {
                // An empty cache is refilled from the customer's name on read; Session, its
                // customer context and customer must be non-null here or the read throws.
                if (string.IsNullOrEmpty(_header))
                {
                    _header = Session.CustomerContext.Customer.Name;
                }
                return _header;
            }
            set
            {
                base.Header = value;
            }
        }

        public SessionOverviewTreeSessionNode(int depth, ISessionOverviewTree tree, StaffContext staffContext, SessionContext sessionContext)
            : base(depth, tree)
        {
            StaffContext = staffContext;
            Session = sessionContext;
        }

        public override void DefaultEvent()
        {
            if (Session == null) return;
            GetCustomerContextService().ActivateCustomerContext(Session.CustomerContext);
        }

        public override void SelectedEvent()
        {
            if (_contextMenu != null)
            {
                _contextMenu.Data = Session;
            }

            if (Session != null)
            {
                GetCustomerContextService().ActivateCustomerContext(Session.CustomerContext);
            }
        }

        protected override void EventSubscribe()
        {
            base.EventSubscribe();

            GetEventAggregator()
                .GetEvent<CustomerUpdatedEvent>().Subscribe(OnCustomerInfomationChanged);
            GetEventAggregator()
                .GetEvent<CustomerExternalDataUpdatedEvent>().Subscribe(OnCustomerExternalDataUpdated);
        }

        private void OnCustomerInfomationChanged(CustomerUpdatedEventArgs args)
        {
            // Reference comparison: only an update for this session's own customer context resets
            // the header, and the property change makes bound views read the rebuilt name.
            if (Session.CustomerContext == args.CustomerContext)
            {
                _header = string.Empty;
                OnPropertyChanged(nameof(Header));
            }
        }

        private void OnCustomerExternalDataUpdated(CustomerExternalDataUpdatedEventArgs obj)
        {
            if (Session.CustomerContext == obj.CustomerContext)
            {
                _header = string.Empty;
                OnPropertyChanged(nameof(Header));
            }
        }
    }
}
