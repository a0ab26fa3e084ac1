/*
 * Lets the user edit and save the remark of the active customer. OnCustomerActivated stores the
 * customer from the CustomerActivatedEvent and makes it the DataContext, so the XAML bindings read
 * from that Customer, and OnCustomerInvalid clears both. The save button sends the customer's Id
 * and the text box contents to the Customer API behind a busy cover, and shows a message box only
 * when the call fails. Active brings the view to the front of the left region, adding it on first
 * use.
 */
using Prism.Events;
using Prism.Regions;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Modules.Session
{
    /// <summary>
    /// 客户备注门户视图。
    /// </summary>
    public partial class CustomerRemarkPortalView : UserControl
    {
        private readonly IRegionManager _regionManager;
        private readonly IEventAggregator _eventAggregator;
        private BusyCoverAdapter _busyCoverAdapter;
        private Customer _customer;
        private ApiUnity _api = ApiUnity.Instance;

        /// <summary>
        /// 初始化 CustomerRemarkPortalView 类的新实例。
        /// </summary>
        /// <param name="regionManager">区域管理器。</param>
        /// <param name="eventAggregator">事件聚合器。</param>
        public CustomerRemarkPortalView(IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            // InitializeComponent must run first, because the caption and the busy cover both use
            // controls it creates.
            this.InitializeComponent();
            this.btnOK.Content = ShellLanguage.Current.Session_CustomerRemarkPortalView_Save;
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
            // The first call adds the view to the left region, and later calls only activate it,
            // so the region never holds it twice.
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
            // PublisherThread runs the handlers on the publishing thread, so these events must be
            // published on the UI thread, since the handlers touch DataContext.
            this._eventAggregator.GetEvent<CustomerActivatedEvent>().Subscribe(this.OnCustomerActivated, ThreadOption.PublisherThread);
            this._eventAggregator.GetEvent<CustomerInvalidEvent>().Subscribe(this.OnCustomerInvalid, ThreadOption.PublisherThread);
            this._eventAggregator.GetEvent<CustomerUpdatedEvent>().Subscribe(e => { }, ThreadOption.PublisherThread);
        }

        /// <summary>
        /// Handles the Click event of the btnOK control.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // The cover is shown before the API call and cleared as soon as its result returns.
            _busyCoverAdapter.ShowLoading();
            var args = new UpdateCustomerRemarkArgs();
            // _customer is set only by OnCustomerActivated, so this needs an active customer.
            args.CustomerId = _customer.Id;
            args.Remark = this.txtRemark.Text;
            var result = _api.Customer.UpdateCustomerRemark(args);
            _busyCoverAdapter.IsBusy = false;
            // A successful save shows nothing, and a failure shows the API's message.
            if (!result.Successful)
            {
                MessageBox.Show(result.Message, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        #region Events

        /// <summary>
        /// Occurs when Customer Activated.
        /// </summary>
        /// <param name="args">The <see cref="Melverix.Linkup.Client.Core.CustomerActivatedEventArgs"/> instance containing the event data.</param>
        private void OnCustomerActivated(CustomerActivatedEventArgs args)
        {
            // Once this is the DataContext, the bound controls, including the remark box, show
            // this customer.
            _customer = args.CustomerContext.Customer;
            this.DataContext = _customer;
        }

        /// <summary>
        /// Occurs when Customer Invalid.
        /// </summary>
        /// <param name="args">The <see cref="Melverix.Linkup.Client.Core.CustomerInvalidEventArgs"/> instance containing the event data.</param>
        private void OnCustomerInvalid(CustomerInvalidEventArgs args)
        {
            _customer = null;
            this.DataContext = null;
        }

        #endregion
    }
}
