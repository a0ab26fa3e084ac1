/*
 * A consultation-area panel that shows the active customer's summary and lets the operator pick
 * that customer's content language and translation target. Customer events from the aggregator are
 * handled on the UI thread. They swap the CustomerContext held in _customerContext and bound as
 * DataContext. A change in either language combo box sends UpdateCustomerLanguage for that
 * customer. The _updating flag makes both combo handlers skip the API while a new context is being
 * bound. So only selections the operator makes are sent.
 */
using Prism.Events;
using Prism.Regions;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Modules.Session
{
    /// <summary>
    /// CustomerInfoSummaryView.xaml 的逻辑
    /// </summary>
    public partial class CustomerInfoSummaryView : UserControl, IView
    {

        private readonly IRegionManager _regionManager;
        private readonly IEventAggregator _eventAggregator;

        private readonly TranslationService _translationService = ServiceUnity.Translation;
        private readonly CustomerApi _customerApi = ApiUnity.Instance.Customer;

        private CustomerContext _customerContext;
        /// <summary>
        /// Scrolling is disabled through the setting the host reads from Setting.
        /// </summary>
        private ViewSetting _setting = new ViewSetting() { ScrollBarVisibility = ScrollBarVisibility.Disabled };

        public string Caption { get => ShellLanguage.Current.Session_CustomerInfoSummaryView_Caption; }
        public ViewSetting Setting { get => _setting; }

        public CustomerInfoSummaryView(
            IRegionManager regionManager
            )
        {
            InitializeComponent();

            this._regionManager = regionManager;
            // The aggregator comes from ServiceUnity rather than from the constructor.
            this._eventAggregator = ServiceUnity.EventAggregator;

            comboBoxOriginalLanguages.ItemsSource = _translationService.OriginalLanguages;
            // If this raises SelectionChanged, _customerContext is still null, so
            // ChangeCustomerTranslationLanguage returns without calling the API.
            comboBoxOriginalLanguages.SelectedIndex = 0;

            comboBoxTranslationLanguages.ItemsSource = _translationService.TargetLanguages;
            comboBoxTranslationLanguages.SelectedIndex = 0;


            // When translation is enabled, both language pickers are shown and txtTranslation is
            // hidden; otherwise the reverse.
            if (RunEnvironment.Environment.Translation)
            {
                stackPanelTranslation.Visibility = Visibility.Visible;
                stackPanelTranslationTo.Visibility = Visibility.Visible;
                txtTranslation.Visibility = Visibility.Collapsed;
            }
            else
            {
                stackPanelTranslation.Visibility = Visibility.Collapsed;
                stackPanelTranslationTo.Visibility = Visibility.Collapsed;
                txtTranslation.Visibility = Visibility.Visible;
            }

            InitializeEventHandler();
        }

        public void Active()
        {
            // The first call adds the view to the consultation region; later calls only activate
            // the view already there.
            IRegion region = _regionManager.Regions[SessionModuleConstants.CONSULTATION_AREA];
            if (region.Views.Contains(this))
            {
                region.Activate(this);
            }
            else
            {
                region.Add(this);
            }
        }


        #region 视图处理

        #region 初始化

        private void InitializeEventHandler()
        {
            // UIThread delivery lets the handlers set DataContext whatever thread publishes the
            // event.
            this._eventAggregator.GetEvent<CustomerActivatedEvent>().Subscribe(CustomerActivatedEvent_Handler, ThreadOption.UIThread);
            this._eventAggregator.GetEvent<CustomerInvalidEvent>().Subscribe(CustomerInvalidEvent_Handler, ThreadOption.UIThread);
            this._eventAggregator.GetEvent<CustomerInfoUpdatedEvent>().Subscribe(CustomerInfoUpdatedEvent_Handler, ThreadOption.UIThread);
        }

        #endregion

        #region 处理界面

        /// <summary>
        /// Set while an event handler replaces the context, so selection changes during rebinding
        /// are not sent to the server.
        /// </summary>
        bool _updating = false;

        private void ChangeCustomerTranslationLanguage()
        {
            if (_customerContext == null)
            {
                return;
            }

            // Both a source and a target language are needed; if either is unset, nothing is sent.
            if (comboBoxOriginalLanguages.SelectedValue == null || comboBoxTranslationLanguages.SelectedValue == null)
            {
                return;
            }
            if (comboBoxTranslationLanguages.SelectedValue == null)
            {
                return;
            }

            // The selected values are sent as their string form, together with the current
            // customer's id.
            var originalLanguages = comboBoxOriginalLanguages.SelectedValue.ToString();
            var translationLanguage = comboBoxTranslationLanguages.SelectedValue.ToString();

            UpdateCustomerLanguageArgs args = new UpdateCustomerLanguageArgs();
            args.CustomerId = _customerContext.CustomerId;
            args.ContentLanguage = originalLanguages;
            args.TranslateContentToLanguage = translationLanguage;

            var result = this._customerApi.UpdateCustomerLanguage(args);

            // On failure only a message box is shown; the combo boxes keep the new selection.
            if (result.Successful == false)
            {
                MessageBox.Show(result.Message, "错误", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        #endregion

        #region 界面事件处理
        private void ComboBoxOriginalLanguages_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_updating)
            {
                return;
            }
            ChangeCustomerTranslationLanguage();
        }

        private void ComboBoxTranslationLanguages_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_updating)
            {
                return;
            }
            ChangeCustomerTranslationLanguage();
        }

        #endregion       

        #region 系统事件处理
        private void CustomerActivatedEvent_Handler(CustomerActivatedEventArgs e)
        {
            // The flag brackets the rebind so combo changes raised by the new bindings skip
            // ChangeCustomerTranslationLanguage.
            _updating = true;
            _customerContext = e.CustomerContext;
            this.DataContext = e.CustomerContext;
            _updating = false;
        }

        private void CustomerInvalidEvent_Handler(CustomerInvalidEventArgs e)
        {
            _updating = true;
            // With no context, later combo changes return early in
            // ChangeCustomerTranslationLanguage.
            _customerContext = null;
            this.DataContext = null;
            _updating = false;
        }

        private void CustomerInfoUpdatedEvent_Handler(CustomerInfoUpdatedEventArgs e)
        {
            CustomerContext customerContext = e.CustomerContext;

            // The context is reassigned only when it is the instance already displayed; updates
            // for other customers are ignored.
            if (customerContext is null == false && customerContext == this.DataContext)
            {
                this.DataContext = customerContext;
            }
        }

        #endregion

        #endregion
    }



}
