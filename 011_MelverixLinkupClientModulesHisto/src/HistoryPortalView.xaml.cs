/*
 * A WPF user control that lists one customer's message history and offers keyword search plus a
 * lock that pins the shown customer. In the constructor it subscribes to shell events on the UI
 * thread, so it follows the shell's activated or invalidated customer. Every customer change goes
 * through the Customer setter, which clears the list and resets DataContext unless a customer is
 * locked. Search builds load arguments from the customer id and keyword. The list's Loading and
 * LoadCompleted callbacks hide the list behind a busy cover while data is fetched.
 */
using Prism.Events;
using Prism.Regions;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Melverix.Linkup.Client.Modules.History
{
    /// <summary>
    /// HistoryPortalView.xaml 的交互逻辑
    /// </summary>

    public partial class HistoryPortalView : UserControl, IView
    {
        private readonly IRegionManager regionManager = ServiceUnity.RegionManager;
        private readonly IEventAggregator eventAggregator = ServiceUnity.EventAggregator;

        private ViewSetting setting = new ViewSetting()
        {
            ScrollBarVisibility = ScrollBarVisibility.Disabled
        };
        private BusyCoverAdapter busyCoverAdapter;

        // 锁定客户时的边框和文字颜色
        private Brush themeBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#469cfe"));

        private Brush whiteBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#ffffff"));

        public string Caption => ShellLanguage.Current.History_HistoryPortalView_Title;

        public ViewSetting Setting => setting;

        private CustomerContext customer;
        private CustomerContextService customerContextService = ServiceUnity.CustomerContext;
        public CustomerContext Customer
        {
            set
            {
                // 相同时，无需处理
                if (customer == value)
                {
                    return;
                }

                // 存在当前客户且被锁定时，不作处理
                if (customer != null)
                {
                    // The lock only applies when a customer is already shown, so with no customer
                    // any incoming value is accepted even if the box is checked.
                    if ((bool)cbLockCustomer.IsChecked)
                    {
                        return;
                    }
                }

                // Clearing happens before the new customer is stored, so old results never appear
                // under the new customer. Nothing is reloaded automatically; the user has to
                // search again.
                ClearData();

                customer = value;
                // Bindings in the view then resolve against the new customer, or against nothing
                // when it is null.
                DataContext = value;
            }

            get
            {
                return customer;
            }
        }

        public UserControl View => this;

        public HistoryPortalView()
        {
            InitializeComponent();

            RegisterEvent();

            busyCoverAdapter = new BusyCoverAdapter(rootGrid);
            dialogMessageListView.Loading = DialogMessageListViewLoading;
            dialogMessageListView.LoadCompleted = DialogMessageListViewLoadCompleted;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void BtnSearch_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }

        public void Active()
        {
            IRegion region = regionManager.Regions[RegionNames.ContentRegion];
            // Checking Views first keeps the same instance from being added to the region twice on
            // repeated calls.
            if (region.Views.Contains(this))
            {
                region.Activate(this);
            }
            else
            {
                region.Add(this);
            }
        }

        private void RegisterEvent()
        {
            // UIThread dispatch is needed because every handler touches controls directly.
            eventAggregator.GetEvent<ShellClosingEvent>().Subscribe(ShellClosing, ThreadOption.UIThread);
            eventAggregator.GetEvent<CustomerActivatedEvent>().Subscribe(CustomerActivated, ThreadOption.UIThread);
            eventAggregator.GetEvent<CustomerInvalidEvent>().Subscribe(CustomerInvalid, ThreadOption.UIThread);
            eventAggregator.GetEvent<ShellMaskHidEvent>().Subscribe(ShellMaskHid, ThreadOption.UIThread);
            eventAggregator.GetEvent<ShellMaskShownEvent>().Subscribe(ShellMaskShown, ThreadOption.UIThread);
        }

        private void Search()
        {
            // The list is cleared even when no customer is set, so a search without a customer
            // just leaves it empty.
            ClearData();

            if (Customer == null)
            {
                return;
            }

            DialogMessageListViewLoadArgs args = new DialogMessageListViewLoadArgs();
            args.CustomerId = this.Customer.CustomerId;
            // An empty keyword leaves Keyword at its default instead of passing an empty string.
            if (!string.IsNullOrEmpty(this.txtKeyword.Text))
            {
                args.Keyword = this.txtKeyword.Text;
            }
            args.OnLastPage = true;
            dialogMessageListView.Load(args);
        }

        private void ClearData()
        {
            dialogMessageListView.Clear();
        }

        private void TxtKeyword_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Return triggers a search; because this is KeyUp, it fires once when the key is
            // released.
            if (e.Key == Key.Return)
            {
                Search();
            }
        }

        private void CbLockCustomer_Checked(object sender, RoutedEventArgs e)
        {
            borderLockCustomer.Background = themeBrush;
            cbLockCustomer.Foreground = whiteBrush;
        }

        private void CbLockCustomer_Unchecked(object sender, RoutedEventArgs e)
        {
            borderLockCustomer.Background = null;
            cbLockCustomer.Foreground = Brushes.Black;

            // Unlocking re-applies the shell's current customer through the setter, now that the
            // lock is off. If that customer is the one already shown, the early return keeps the
            // list intact; if it is null, the view is cleared.
            this.Customer = customerContextService.ActivatedCustomerContext;
        }

        private void DialogMessageListViewLoading()
        {
            // Hidden keeps the list's layout space while the busy cover is shown, whereas
            // ShellMaskShown uses Collapsed.
            dialogMessageListView.Visibility = Visibility.Hidden;
            busyCoverAdapter.ShowLoading();
        }

        private void DialogMessageListViewLoadCompleted()
        {
            dialogMessageListView.Visibility = Visibility.Visible;
            busyCoverAdapter.IsBusy = false;
        }

        private void ShellClosing(ShellClosingEventArgs args)
        {
            dialogMessageListView.Dispose();
            args.Count++;
        }

        private void CustomerActivated(CustomerActivatedEventArgs args)
        {
            CustomerContext customer = args.CustomerContext;

            this.Customer = customer;
        }

        private void CustomerInvalid(CustomerInvalidEventArgs args)
        {
            // Because this goes through the setter, a locked view keeps its customer even after
            // the invalid event.
            this.Customer = null;
        }

        private void ShellMaskHid()
        {
            dialogMessageListView.Visibility = Visibility.Visible;
        }

        private void ShellMaskShown()
        {
            dialogMessageListView.Visibility = Visibility.Collapsed;
        }
    }
}
