using Prism.Events;
using Prism.Regions;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Melverix.Linkup.Client.Modules.Session
{
    /// <summary>
    /// 客户外部数据门户视图。
    /// </summary>
    public partial class CustomerExternalDataPortalView : UserControl
    {
        private readonly IRegionManager _regionManager;
        private readonly IEventAggregator _eventAggregator;
        private BusyCoverAdapter _busyCoverAdapter;
        private CustomerContext _customerContext;
        private readonly ApiUnity _api = ApiUnity.Instance;

        /// <summary>
        /// 初始化 CustomerExternalDataPortalView 类的新实例。
        /// </summary>
        /// <param name="regionManager">区域管理器。</param>
        /// <param name="eventAggregator">事件聚合器。</param>
        public CustomerExternalDataPortalView(IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            this.InitializeComponent();
            this._busyCoverAdapter = new BusyCoverAdapter(rootGrid);
            this._regionManager = regionManager;
            this._eventAggregator = eventAggregator;
            this.InitEvent();
        }

        /// <summary>
        /// 将此视图置顶。
        /// </summary>
        public void Active()
        {
            var r = this._regionManager.Regions[MetadataProvider.LeftRegionName];
            if (r.Views.Contains(this))
            {
                r.Activate(this);
            }
            else
            {
                r.Add(this);
            }
        }

        /// <summary>
        /// 初始化事件。
        /// </summary>
        private void InitEvent()
        {
            // Handlers run on the publisher's thread, so these events must be published on the UI
            // thread because each handler touches controls directly.
            this._eventAggregator.GetEvent<CustomerActivatedEvent>().Subscribe(this.OnCustomerActivated, ThreadOption.PublisherThread);
            this._eventAggregator.GetEvent<CustomerInvalidEvent>().Subscribe(this.OnCustomerInvalid, ThreadOption.PublisherThread);
            this._eventAggregator.GetEvent<CustomerExternalDataUpdatedEvent>().Subscribe(this.OnCustomerExternalDataUpdated, ThreadOption.PublisherThread);
        }

        /// <summary>
        /// Handles the Click event of the Hyperlink control.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, RoutedEventArgs e)
        {
            var sourceHyperlink = sender as Hyperlink;
            try
            {
                // A hyperlink with no NavigateUri throws here, and that failure is caught below
                // and shown in the message box like a failed browser start.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(sourceHyperlink.NavigateUri.AbsoluteUri));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        #region Events

        /// <summary>
        /// Occurs when Customer Activated.
        /// </summary>
        /// <param name="args">The <see cref="Melverix.Linkup.Client.Core.CustomerActivatedEventArgs"/> instance containing the event data.</param>
        private void OnCustomerActivated(CustomerActivatedEventArgs args)
        {
            _customerContext = args.CustomerContext;
            // The grid shows the activated customer's list directly; switching customers replaces
            // the source rather than merging rows.
            this.txtDataGrid.ItemsSource = args.CustomerContext.ExternalDataItemList;
        }

        /// <summary>
        /// Occurs when Customer Invalid.
        /// </summary>
        /// <param name="args">The <see cref="Melverix.Linkup.Client.Core.CustomerInvalidEventArgs"/> instance containing the event data.</param>
        private void OnCustomerInvalid(CustomerInvalidEventArgs args)
        {
            _customerContext = null;
            // Clearing both the context and the grid source keeps later update events for the old
            // customer from matching in the update handler.
            this.txtDataGrid.ItemsSource = null;
        }

        /// <summary>
        /// Occurs when Customer External Data Updated.
        /// </summary>
        /// <param name="args">The <see cref="Melverix.Linkup.Client.Core.CustomerExternalDataUpdatedEventArgs"/> instance containing the event data.</param>
        private void OnCustomerExternalDataUpdated(CustomerExternalDataUpdatedEventArgs args)
        {
            // Updates for any customer other than the one currently shown are ignored; this is a
            // reference comparison of contexts.
            if (_customerContext != args.CustomerContext)
            {
                return;
            }
            // This sets ItemsSource, so the rows shown come from the updated list.
            this.txtDataGrid.ItemsSource = args.CustomerContext.ExternalDataItemList;
        }

        #endregion
    }
}
