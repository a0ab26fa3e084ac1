/*
 * Shows and saves the staff reminder options. The first Loaded event fetches the settings from the
 * API, maps them into an entity and binds it as the DataContext. A failed fetch leaves the busy
 * cover showing the server message and the page not loaded, so the next Loaded tries again.
 * Binding writes mark the page dirty, and Save sends an update only for a loaded, dirty page,
 * publishing the updated entity on success. Every path of Save ends by calling the callback once.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;
using Melverix.Linkup.Server.Models.Dto;

namespace Melverix.Linkup.Client.Modules.StaffPersonalSettings
{
    /// <summary>
    /// StaffPersonalSettingsView_Remind.xaml 的交互逻辑
    /// </summary>
    public partial class StaffPersonalSettingsView_Remind : UserControlBase, ISetupPageView
    {
        /// <summary>
        /// Bound to the controls; Save maps it straight into the update DTO.
        /// </summary>
        private StaffPersonalSettings_Remind _entity;
        private Controls.BusyCoverAdapter _busyHelper;
        private ISetupView _setupView;
        public ISetupView SetupView
        {
            get => _setupView;
            set => _setupView = value;
        }

        public string ViewName => nameof(StaffPersonalSettingsView_Remind);

        public string Title => ShellLanguage.Current.StaffPersonalSettings_StaffPersonalSettingsView_Remind_Title;

        /// <summary>
        /// True only after a successful load; it stops repeat fetches and lets Save go ahead.
        /// </summary>
        private bool _inCase;
        public bool InCase => _inCase;

        public UserControl View => this;

        private readonly ApiUnity _api = ApiUnity.Instance;
        private readonly AutoMapper.IMapper mapper = ServiceUnity.Mapper;
        private readonly Prism.Events.IEventAggregator _eventAggregator = ServiceUnity.EventAggregator;

        public StaffPersonalSettingsView_Remind()
        {
            InitializeComponent();

            txtBubble.Text = ShellLanguage.Current.StaffPersonalSettings_StaffPersonalSettingsView_Remind_Bubble;
            txtShowView.Text = ShellLanguage.Current.StaffPersonalSettings_StaffPersonalSettingsView_Remind_ShowView;
            txtSound.Text = ShellLanguage.Current.StaffPersonalSettings_StaffPersonalSettingsView_Remind_Sound;
            txtNewCustomer.Text = ShellLanguage.Current.StaffPersonalSettings_StaffPersonalSettingsView_Remind_NewCustomer;
            txtNewMessage.Text = ShellLanguage.Current.StaffPersonalSettings_StaffPersonalSettingsView_Remind_NewMessage;
            txtNewSession.Text = ShellLanguage.Current.StaffPersonalSettings_StaffPersonalSettingsView_Remind_NewChat;

            _busyHelper = new Controls.BusyCoverAdapter(rootGrid);
        }

        private void UserControlBase_Loaded(object sender, RoutedEventArgs e)
        {
            if (_inCase) return;

            _busyHelper.ShowLoading();
            ApiRequestResult<StaffPersonalSettings_RemindOutDto> result = _api.StaffPersonalSettings.GetStaffPersonalSettings_Remind();
            if (!result.Successful)
            {
                // The cover stays up with its animation stopped and the message in place of the
                // loading text.
                _busyHelper.Animation = false;
                _busyHelper.Text = result.Message;
                return;
            }

            _entity = mapper.Map<StaffPersonalSettings_Remind>(result.NormalResult.Data);

            this.DataContext = _entity;

            _busyHelper.IsBusy = false;
            _inCase = true;
        }

        private void UserControlBase_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            // Raised when a binding writes a control value back into the entity; nothing in this
            // class clears the flag.
            _dirty = true;
        }

        private bool _dirty = false;
        public void Save(Action<SetupViewSaveResult> callback)
        {
            SetupViewSaveResult result = new SetupViewSaveResult()
            {
                Success = true,
                Complete = true
            };
            result.View = this;
            // Not loaded or unchanged: the default result reports success without calling the API.
            if (!this._inCase || !_dirty)
            {
                callback(result);
                return;
            }

            // The DTO is mapped from the entity, so it carries every bound value as edited.
            StaffPersonalSettings_RemindInDto dto = mapper.Map<StaffPersonalSettings_RemindInDto>(this._entity);

            ApiRequestResult apiResult = _api.StaffPersonalSettings.UpdateStaffPersonalSettings_Remind(dto);
            result.Success = apiResult.Successful;
            result.ViewAPIResult = apiResult;
            result.Complete = true;
            if (!apiResult.Successful)
            {
                _busyHelper.Animation = false;
                _busyHelper.Text = apiResult.Message;
                callback(result);
                return;
            }
            // Published only after the server accepted the update, carrying the same entity the
            // controls edit.
            _eventAggregator.GetEvent<StaffPersonalSettings_RemindUpdatedEvent>().Publish(new StaffPersonalSettings_RemindUpdatedEventArgs(this._entity));
            callback(result);
        }

        public bool Validate()
        {
            ValidateResult res = ValidateHelper.UpdateSource(this);

            // The errors go to validationErrorMonitor for display, and the result's Success
            // decides the return value.
            System.Collections.Generic.List<Controls.ValidationErrorInfo> list = res.ValidationErrorList;

            this.validationErrorMonitor.ErrorList = list;

            return res.Success;
        }
        public Task<bool> ValidateAsync()
        {
            // Always reports true; no checks run here.
            return Task.Run(() =>
            {
                return true;
            });
        }
    }
}
