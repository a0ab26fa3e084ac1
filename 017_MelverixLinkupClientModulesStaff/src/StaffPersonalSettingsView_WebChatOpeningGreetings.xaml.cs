/*
 * Edits the web chat opening greeting in the txtContent editor. The first Loaded event fetches the
 * setting, maps it into an entity and hands its greeting to the editor; a failed fetch hides the
 * editor and leaves the message on the busy cover. Save maps the entity into an update DTO, awaits
 * the editor's current content to replace the greeting, and sends it. The editor's visibility also
 * follows the setup view's cover events, and Dispose releases the editor when the host window
 * closes.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Server.Models.Dto;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;
using WindowsPath = global::System.IO.Path;

namespace Melverix.Linkup.Client.Modules.StaffPersonalSettings
{
    /// <summary>
    /// StaffPersonalSettingsView_WebChatOpeningGreetings.xaml 的交互逻辑
    /// </summary>
    public partial class StaffPersonalSettingsView_WebChatOpeningGreetings : UserControlBase, ISetupPageView, IDisposable
    {
        /// <summary>
        /// Holds the loaded settings; editor changes are never written back into it, only into the
        /// DTO built by Save.
        /// </summary>
        private StaffPersonalSettings_WebChatOpeningGreetings _entity;
        private Controls.BusyCoverAdapter _busyHelper;
        private ISetupView _setupView;
        public ISetupView SetupView
        {
            get => _setupView;
            set
            {
                _setupView = value;
                // The editor is hidden while the setup view shows its cover and shown again when
                // the cover hides, unless a failed load left its message on screen. The handlers
                // are attached each time this setter runs.
                _setupView.CoverShowed += _setupView_CoverShowed;
                _setupView.CoverHid += _setupView_CoverHid;
            }
        }

        public string ViewName => nameof(StaffPersonalSettingsView_WebChatOpeningGreetings);

        public string Title => ShellLanguage.Current.StaffPersonalSettings_StaffPersonalSettingsView_WebChatOpeningGreetings_Title;

        private readonly ApiUnity _api = ApiUnity.Instance;
        private readonly AutoMapper.IMapper mapper = ServiceUnity.Mapper;

        private readonly LanguageSwitchViewModel _languageSwitchViewModel = new LanguageSwitchViewModel();

        private bool _inCase;
        public bool InCase => _inCase;

        public System.Windows.Controls.UserControl View => this;

        public StaffPersonalSettingsView_WebChatOpeningGreetings()
        {
            InitializeComponent();

            _busyHelper = new Controls.BusyCoverAdapter(rootGrid);
        }

        private void UserControlBase_Loaded(object sender, RoutedEventArgs e)
        {
            // Skipped once loaded; after a failed fetch the flag stays false and the next Loaded
            // retries.
            if (_inCase) return;

            _busyHelper.ShowLoading();
            ApiRequestResult<StaffPersonalSettings_WebChatOpeningGreetingsOutDto> result = _api.StaffPersonalSettings.GetStaffPersonalSettings_WebChatOpeningGreetings();
            if (!result.Successful)
            {
                _busyHelper.Animation = false;
                // The editor is hidden so only the cover with the error message is seen.
                txtContent.Visibility = Visibility.Hidden;
                _busyHelper.Text = result.Message;
                return;
            }

            _entity = mapper.Map<StaffPersonalSettings_WebChatOpeningGreetings>(result.NormalResult.Data);

            txtContent.SetData(_entity.Greetings);
            txtContent.Visibility = Visibility.Visible;

            _busyHelper.IsBusy = false;
            _inCase = true;
        }

        private void _setupView_CoverShowed(object sender, EventArgs e)
        {
            txtContent.Visibility = Visibility.Hidden;
        }
        private void _setupView_CoverHid(object sender, EventArgs e)
        {
            // Stays hidden while nothing has loaded and the busy cover is still up; once loaded,
            // the editor always comes back.
            if (!_inCase && _busyHelper.IsBusy) return;
            txtContent.Visibility = Visibility.Visible;
        }

        private void UserControlBase_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
        }

        private void UserControlBase_LostFocus(object sender, RoutedEventArgs e)
        {
        }
        private void UserControlBase_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Being async void, the method reports its outcome only through the callback, which runs
        /// after the editor content is awaited.
        /// </summary>
        public async void Save(Action<SetupViewSaveResult> callback)
        {
            SetupViewSaveResult result = new SetupViewSaveResult()
            {
                Success = true,
                Complete = true
            };
            result.View = this;
            // Not loaded: success is reported without calling the API. There is no dirty check, so
            // every save of a loaded page sends an update.
            if (!this._inCase)
            {
                callback(result);
                return;
            }

            StaffPersonalSettings_WebChatOpeningGreetingsInDto dto = mapper.Map<StaffPersonalSettings_WebChatOpeningGreetingsInDto>(this._entity);

            // The editor's content replaces whatever greeting the mapping copied from the entity.
            string content = await this.txtContent.GetData();
            dto.Greetings = content;

            ApiRequestResult apiResult = _api.StaffPersonalSettings.UpdateStaffPersonalSettings_WebChatOpeningGreetings(dto);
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
            callback(result);
        }

        public bool Validate()
        {
            // Always true; no checks run here.
            return true;
        }
        public Task<bool> ValidateAsync()
        {
            return Task.Run(() =>
            {
                return true;
            });
        }
        #region 释放资源
        /// <summary>
        /// Releases the editor; the host window calls this from its Closed handler.
        /// </summary>
        public void Dispose()
        {
            txtContent.Dispose();
        }
        #endregion
    }
}
