/*
 * A setup page for editing the mobile web chat opening greetings. On first load it fetches the
 * settings through the API, keeps an AutoMapper copy of them as `_dtoModel`, and shows the
 * greetings in the `txtContent` editor, with a busy cover displayed until the load finishes. The
 * `inCase` flag records a successful load. It stops later loads from fetching again and decides
 * whether `Save` calls the API at all. `Save` maps the kept model to an update DTO, replaces the
 * greetings with the editor's current content, sends the update and reports the outcome through
 * the callback.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.Client.Controls;

namespace Melverix.Linkup.Client.Modules.StaffPersonalSettings
{
    public partial class StaffPersonalSettingsView_MobileWebChatOpeningGreetings : UserControlBase, ISetupPageView, IDisposable
    {
        //model
        StaffPersonalSettings_MobileWebChatOpeningGreetings _dtoModel;
        //服务代理
        ApiUnity _apiUnity = ApiUnity.Instance;
        //对象映射
        AutoMapper.IMapper _mapper = ServiceUnity.Mapper;
        //用于 系统语言设置
        LanguageSwitchViewModel _languageSwitchViewModel = new LanguageSwitchViewModel();
        //loading
        BusyCoverAdapter _coverAdapter;
        ISetupView _setupView;



        /// <summary>
        /// Each assignment subscribes to the new view's events. The editor is hidden while that
        /// view's cover is shown and visible again once the cover hides, unless a failed load left
        /// its message on screen.
        /// </summary>
        public ISetupView SetupView
        {
            get => _setupView; 
            set
            {
                _setupView = value;
                _setupView.CoverShowed += (e, o) => {
                    txtContent.Visibility = Visibility.Hidden;
                };

                _setupView.CoverHid += (e, o) => {
                    // When the load succeeded, `inCase` is true and the editor becomes visible
                    // again regardless of the cover's state.
                    if (!inCase && _coverAdapter.IsBusy) return;
                    txtContent.Visibility = Visibility.Visible;
                };
            }
        }

        public string ViewName { get => "StaffPersonalSettingsView_MobileWebChatOpeningGreetings"; }
        public string Title => ShellLanguage.Current.StaffPersonalSettings_StaffPersonalSettingsView_MobileWebChatOpeningGreetings_Title;
        public bool InCase => inCase;
        public UserControl View => this;
        
        /// <summary>
        /// Becomes true only at the end of a successful load and is never reset.
        /// </summary>
        bool inCase = false;

        public StaffPersonalSettingsView_MobileWebChatOpeningGreetings()
        {
            InitializeComponent();
            _coverAdapter = new BusyCoverAdapter(rootGrid);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control re-enters the visual tree. After one
            // successful load the fetch is skipped, so the editor keeps its current content.
            if (inCase) return;

            _coverAdapter.ShowLoading();

            var data = _apiUnity.StaffPersonalSettings.GetStaffPersonalSettings_MobileWebChatOpeningGreetings();

            if (!data.Successful)
            {
                // On failure the cover stays busy and shows the server message with its animation
                // turned off. Because `inCase` stays false, the next Loaded event tries the fetch
                // again.
                _coverAdapter.Animation = false;
                txtContent.Visibility = Visibility.Hidden;
                _coverAdapter.Text = data.Message;
                return;
            }

            // The mapped copy is kept because `Save` builds the update DTO from it, so every field
            // except the greetings goes back to the server as it was loaded.
            _dtoModel = _mapper.Map<StaffPersonalSettings_MobileWebChatOpeningGreetings>(data.NormalResult.Data);
            txtContent.SetData( _dtoModel.Greetings);
            txtContent.Visibility = Visibility.Visible;

            // The cover is released only on the success path.
            _coverAdapter.IsBusy = false;
            inCase = true;
        }

        private void UserControl_SourceUpdated(object sender, DataTransferEventArgs e)
        {

        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Because the method is `async void`, the caller learns the outcome only through the
        /// callback. If nothing was loaded, it reports success without calling the API.
        /// </summary>
        public async void Save(Action<SetupViewSaveResult> callback)
        {
            var result = new SetupViewSaveResult();
            result.Success = true;
            result.Complete = true;
            result.View = this;

            if (!inCase)
            {
                callback(result);
                return;
            }

            var dto = _mapper.Map<StaffPersonalSettings_MobileWebChatOpeningGreetingsInDto>(this._dtoModel);

            // Overwrites the mapped greetings with whatever the editor currently holds.
            dto.Greetings = await txtContent.GetData();

            var apiResult = _apiUnity.StaffPersonalSettings.UpdateStaffPersonalSettings_MobileWebChatOpeningGreetings(dto);

            result.Success = apiResult.Successful;
            result.ViewAPIResult = apiResult;
            result.Complete = true;

            // On failure the server message appears on the cover. The callback is invoked on both
            // paths, with `Success` false here.
            if (!apiResult.Successful)
            {
                _coverAdapter.Animation = false;
                _coverAdapter.Text = apiResult.Message;
                callback(result);
                return;
            }

            callback(result);
        }

        /// <summary>
        /// No input rule is checked; both validation methods report valid.
        /// </summary>
        public bool Validate() => true;

        public Task<bool> ValidateAsync() => Task.Run(()=>true);

        private void UserControlBase_LostFocus(object sender, RoutedEventArgs e)
        {

        }


        public void Dispose()
        {
            // Releases the editor control that this page owns.
            txtContent.Dispose();
        }

        
    }

    
}
