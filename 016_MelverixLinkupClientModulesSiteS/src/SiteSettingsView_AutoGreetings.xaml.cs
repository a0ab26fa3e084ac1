using AutoMapper;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Languages;
using Melverix.Linkup.Server.Models.Dto;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace Melverix.Linkup.Client.Modules.SiteSettings
{
    /// <summary>
    /// System Settings - Auto Greetings
    /// </summary>
    public partial class SiteSettingsView_AutoGreetings : UserControlBase, ISetupPageView, IDisposable
    {
        /// <summary>
        /// Original model data
        /// </summary>
        private SiteSettings_AutoGreetings _Model;

        /// <summary>
        /// Data source updated flag
        /// </summary>
        private bool _SourceUpdated;

        /// <summary>
        /// Page loading flag
        /// </summary>
        private bool _FormLoaded;

        /// <summary>
        /// Busy cover adapter
        /// </summary>
        private BusyCoverAdapter _CoverAdapter;

        private ConfigurationService _ConfigurationService;
        private ApiUnity _ApiUnity;
        private IMapper _Mapper;


        public SiteSettingsView_AutoGreetings()
        {
            InitializeComponent();

            this._ConfigurationService = ServiceUnity.ConfigurationService;
            this._ApiUnity = ApiUnity.Instance;
            this._Mapper = ServiceUnity.Mapper;

            // Fills the combos from the enum values, with display text from the common language
            // resources.
            BindingHelper.Binding<EnumWebChatAutoExpand>(this.comboBoxWebChatAutoExpand, CommonLanguage.Current.ResourceManager);
            BindingHelper.Binding<EnumShowAutoGreetings>(this.comboBoxShowAutoGreetings, CommonLanguage.Current.ResourceManager);
            this._CoverAdapter = new BusyCoverAdapter(this.rootGrid);
        }

        #region Events handling

        /// <summary>
        /// View maybe shown, load data
        /// </summary>
        private void this_Loaded(object sender, RoutedEventArgs e)
        {
            // Same single-load guard as the language page. A failed load leaves the flag false, so
            // re-entering the tree retries.
            if (this._FormLoaded)
            {
                return;
            }

            //Busy
            this._CoverAdapter.ShowLoading();

            //Server call
            var apiResult = this._ApiUnity.Site.GetSiteSettings_AutoGreetings();
            if (!apiResult.Successful)
            {
                this._CoverAdapter.Animation = false;
                this._CoverAdapter.Text = apiResult.Message;
                return;
            }
            _Model = _Mapper.Map<SiteSettings_AutoGreetings>(apiResult.NormalResult.Data);
            this.DataContext = this._Model;
            // Greetings go to the editor directly rather than through binding. Save reads them
            // back from the editor, not from the model.
            this.txtContent.SetData(this._Model.Greetings);

            //View loaded
            this._CoverAdapter.IsBusy = false;
            this._FormLoaded = true;
        }

        /// <summary>
        /// When data source updated
        /// </summary>
        private void this_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            this._SourceUpdated = true;
        }
        #endregion

        #region Interface - ISetupView

        /// <summary>
        /// Save the setup view
        /// </summary>
        public async void Save(Action<SetupViewSaveResult> callback)
        {
            // async void: the callback is the only completion signal, and the caller regains
            // control at the first await before it runs.
            var result = new SetupViewSaveResult() { Success = true, Complete = true };
            result.View = this;

            //If no data loaded or no updated from view, do not update anything
            if (!this._FormLoaded)
            {
                callback(result);
                return;
            }

            var greetings = await this.txtContent.GetData();
            if (!this._SourceUpdated && Equals(greetings, this._Model.Greetings))
            {
                callback(result);
                return;
            }

            var inDto = this._Mapper.Map<SiteSettings_AutoGreetingsInDto>(this._Model);
            // Replaces the mapped model value with the editor content. The API call and the
            // callback run only after this await completes.
            inDto.Greetings = greetings;

            //Run
            var apiResult = this._ApiUnity.Site.UpdateSiteSettings_AutoGreetings(inDto);
            result.Success = apiResult.Successful;
            result.ViewAPIResult = apiResult;

            //--
            result.Complete = true;
            // The source-updated flag stays set, so a later Save sends again.
            if (!apiResult.Successful)
            {
                this._CoverAdapter.Animation = false;
                this._CoverAdapter.Text = apiResult.Message;
                callback(result);
                return;
            }

            callback(result);
        }

        /// <summary>
        /// Update source data from view to model, return false if validation failed; do not show error message
        /// </summary>
        public bool Validate()
        {
            var validateResult = ValidateHelper.UpdateSource(this);
            validationErrorMonitor.ErrorList = validateResult.ValidationErrorList;

            return validateResult.Success;
        }

        /// <summary>
        /// Asynchronous validation, always passes
        /// </summary>
        public Task<bool> ValidateAsync()
        {
            return Task.Run<bool>(() => { return true; });
        }
        #endregion

        #region Interface - ISetupPageView

        /// <summary>
        /// Owner view to show this panel
        /// </summary>
        public ISetupView SetupView { get; set; }

        /// <summary>
        /// View name as identification
        /// </summary>
        public string ViewName { get { return _VIEW_NAME; } }
        private const string _VIEW_NAME = nameof(SiteSettingsView_AutoGreetings);

        /// <summary>
        /// View title
        /// </summary>
        public string Title { get { return ShellLanguage.Current.SiteSettings_SiteSettingsView_AutoGreetings_Title; } }

        /// <summary>
        /// Data for binding is loaded and is ready for save
        /// </summary>
        public bool InCase { get { return _FormLoaded; } }

        /// <summary>
        /// WPF view
        /// </summary>
        public System.Windows.Controls.UserControl View { get { return this; } }
        #endregion

        public void Dispose()
        {
            // Releases the greetings editor; owners must call Dispose, as nothing here does.
            this.txtContent.Dispose();
        }
    }
}
