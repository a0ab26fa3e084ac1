/*
 * Provides the misc site-settings page. On its first successful Loaded it fetches the settings
 * from the server, maps them into a SiteSettings_Misc view model and binds it. Binding source
 * updates mark the page as changed. Save sends the mapped model back only when the page has loaded
 * and something changed, and reports the outcome through the callback. Errors from either server
 * call are shown as text on the busy cover.
 */
using System;
using System.Windows;
using System.Windows.Data;
using AutoMapper;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using System.Threading.Tasks;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.Infrastructure;

namespace Melverix.Linkup.Client.Modules.SiteSettings
{
    /// <summary>
    /// SiteSettingsView_Misc.xaml 的交互逻辑
    /// </summary>
    public partial class SiteSettingsView_Misc : UserControlBase, ISetupPageView
    {
        private readonly ConfigurationService configurationService = ServiceUnity.ConfigurationService;
        private readonly ApiUnity api = ApiUnity.Instance;
        private readonly IMapper mapper = ServiceUnity.Mapper;

        /// <summary>
        /// Set only after a successful load, and Save reads it only when haveLoaded is true.
        /// </summary>
        private SiteSettings_Misc viewModel;


        /// <summary>
        /// Stays false after a failed load, so the next Loaded event tries the fetch again.
        /// </summary>
        private bool haveLoaded = false;
        /// <summary>
        /// Any binding source update sets this, and nothing here resets it, so a later Save after a
        /// successful one sends the settings again.
        /// </summary>
        private bool haveChanged = false;

        private BusyCoverAdapter busyCoverAdapter;

        private ISetupView setupView;

        public ISetupView SetupView
        {
            get { return this.setupView; }
            set { this.setupView = value; }
        }

        public string ViewName
        {
            get { return "RemarkView"; }
        }

        public string Title
        { get { return Melverix.Linkup.Client.Languages.ShellLanguage.Current.SiteSettings_SiteSettingsView_Misc_Title; } }

        /// <summary>
        /// Reports whether the settings were fetched and bound.
        /// </summary>
        public bool InCase { get { return this.haveLoaded; } }

        public System.Windows.Controls.UserControl View
        {
            get { return this; }
        }

        /// <summary>
        /// 构造
        /// </summary>
        public SiteSettingsView_Misc()
        {
            this.InitializeComponent();

            this.txtDomainAddressExample.Text = Melverix.Linkup.Client.Languages.ShellLanguage.Current.ForExample + "www." + this.configurationService.Domain;
            this.txtWebChatAddressExample.Text = Melverix.Linkup.Client.Languages.ShellLanguage.Current.ForExample + "webChat." + this.configurationService.Domain;

            // The web-chat address box cannot be edited on this page, and the grey background
            // shows that.
            this.txtWebChatAddress.IsEnabled = false;
            this.txtWebChatAddress.Background = System.Windows.Media.Brushes.LightGray;

            this.comboBoxIPLocationLanguage.ItemsSource = IPLocationLanguageService.IPLocationLanguages;
            BindingHelper.Binding<EnumLoadingMode>(this.comboBoxLoadingMode, Melverix.Linkup.Languages.CommonLanguage.Current.ResourceManager);

            this.busyCoverAdapter = new BusyCoverAdapter(this.rootGrid);
        }

        void View_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.haveLoaded)
                return;

            this.busyCoverAdapter.ShowLoading();

            var apiResult = this.api.Site.GetSiteSettings_Misc();
            if (!apiResult.Successful)
            {
                this.busyCoverAdapter.Animation = false;
                this.busyCoverAdapter.Text = apiResult.Message;
                return;
            }

            this.viewModel = this.mapper.Map<SiteSettings_Misc>(apiResult.NormalResult.Data);

            // A null or empty value falls back to NativePlace so the combo box has a selection.
            if (string.IsNullOrEmpty(this.viewModel.IPLocationLanguage)) this.viewModel.IPLocationLanguage = IPLocationLanguageService.NativePlace;

            this.DataContext = viewModel;

            // The busy cover is cleared only on success; after a failure it stays up with
            // animation off and the API message shown.
            this.busyCoverAdapter.IsBusy = false;

            this.haveLoaded = true;
        }

        /// <summary>
        /// WPF raises SourceUpdated only for bindings with NotifyOnSourceUpdated set, so those
        /// edits are what mark the page as changed.
        /// </summary>
        private void View_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            this.haveChanged = true;
        }

        #region ISetupPageView 成员

        #region Save
        public void Save(Action<SetupViewSaveResult> callback)
        {
            var result = new SetupViewSaveResult { Success = true, Complete = true };

            result.View = this;

            // A page that was never loaded or never edited reports success through the callback
            // without calling the server.
            if (!this.haveLoaded || !this.haveChanged)
            {
                callback(result);
                return;
            }

            var inDto = this.mapper.Map<SiteSettings_MiscInDto>(this.viewModel);

            var apiResult = this.api.Site.UpdateSiteSettings_Misc(inDto);

            // On failure, Complete is still true and Success carries the API result; the message
            // is also placed on the busy cover.
            result.Success = apiResult.Successful;
            result.ViewAPIResult = apiResult;

            result.Complete = true;

            if (!apiResult.Successful)
            {
                this.busyCoverAdapter.Animation = false;
                this.busyCoverAdapter.Text = apiResult.Message;
                callback(result);
                return;
            }


            callback(result);
        }
        #endregion

        #region Validate
        public bool Validate()
        {
            // UpdateSource pushes the bindings to their source and collects the errors, which the
            // error monitor then lists.
            var validateResult = ValidateHelper.UpdateSource(this);

            this.validationErrorMonitor.ErrorList = validateResult.ValidationErrorList;

            return validateResult.Success;
        }
        public Task<bool> ValidateAsync()
        {
            // Always reports valid; only the synchronous Validate checks the fields.
            return Task.Run(() => { return true; });
        }
        #endregion
        #endregion
    }
}
