/*
 * Loads, edits and saves the mobile auto-greeting site settings, including the greeting text held
 * in a separate editor. On first load it fetches the settings from the site API, maps them into a
 * view model used as the DataContext, and fills the greeting editor. Binding edits raise a change
 * flag. Save compares the editor's content with the loaded greetings so that greeting-only edits
 * are also sent. Save then maps the view model into an input DTO, replaces its greetings with the
 * editor content, and reports the outcome through the caller's callback.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Languages;
using Melverix.Linkup.Client.Languages;
using AutoMapper;
using System.Threading.Tasks;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.Client.Controls;

namespace Melverix.Linkup.Client.Modules.SiteSettings
{
    /// <summary>
    ///坐席端->系统设置->延迟渲染的视图->手机访客网页聊天>>自动问候
    /// </summary>
    public partial class SiteSettingsView_MobileAutoGreetings : UserControlBase, ISetupPageView,IDisposable
    {
        #region 私有字段
        //视图输出类型
        private SiteSettings_MobileAutoGreetings _ViewModel;
        /// <summary>
        /// Set only after a successful load. It stops Loaded from fetching again and lets Save know
        /// there is data to send; InCase exposes it.
        /// </summary>
        private bool _IsDataInit;
        private readonly ConfigurationService _ConfigurationService = ServiceUnity.ConfigurationService;
        private readonly ApiUnity _ApiUnity = ApiUnity.Instance;
        private readonly IMapper _Mapper= ServiceUnity.Mapper;
        private BusyCoverAdapter _BusyCoverAdapter;
        private ISetupView _SetupView;
        /// <summary>
        /// Raised by the SourceUpdated handler. No shown code clears it, so after one edit every
        /// later Save sends an update.
        /// </summary>
        private bool _IsUserChanged;
        #endregion
        #region 接口方法和属性
        public ISetupView SetupView { get => _SetupView; set => _SetupView = value; }
        public string ViewName => nameof(SiteSettingsView_MobileAutoGreetings);
        public string Title => ShellLanguage.Current.SiteSettings_SiteSettingsView_MobileAutoGreetings_Title;
        public bool InCase => _IsDataInit;
        public UserControl View => this;
        #endregion
        #region 构造函数
        public SiteSettingsView_MobileAutoGreetings()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the named combo boxes only exist once the
            // XAML has been loaded.
            BindingHelper.Binding<EnumWebChatAutoExpand>(this.comboBoxWebChatAutoExpand, CommonLanguage.Current.ResourceManager);
            BindingHelper.Binding<EnumShowAutoGreetings>(this.comboBoxShowAutoGreetings, CommonLanguage.Current.ResourceManager);
            _BusyCoverAdapter = new BusyCoverAdapter(this.rootGrid);
        }
        #endregion
        #region 界面事件
        /// <summary>
        /// 第一次加载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SiteSettingsView_MobileAutoGreetings_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control re-enters the visual tree. Returning here
            // keeps a second load from overwriting edits that have not been saved.
            if (_IsDataInit)
                return;
            _BusyCoverAdapter.ShowLoading();
            var apiRequestResult = _ApiUnity.Site.GetSiteSettings_MobileAutoGreetings();
            // On failure the busy cover stays up, showing the server message, and _IsDataInit
            // stays false. The next Loaded retries, and Save reports success without sending
            // anything.
            if (!apiRequestResult.Successful)
            {
                _BusyCoverAdapter.Animation = false;
                _BusyCoverAdapter.Text = apiRequestResult.Message;
                return;
            }
            _ViewModel = _Mapper.Map<SiteSettings_MobileAutoGreetings>(apiRequestResult.NormalResult.Data);
            this.DataContext = _ViewModel;
            // The greeting editor is filled by hand rather than through the DataContext; Save
            // reads its content back with GetData.
            txtContent.SetData(_ViewModel.Greetings);
            _BusyCoverAdapter.IsBusy = false;
            _IsDataInit = true;
        }

        /// <summary>
        /// WPF raises SourceUpdated only for bindings that notify on source update. Any such user
        /// edit marks the settings as changed.
        /// </summary>
        private void SiteSettingsView_MobileAutoGreetings_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            _IsUserChanged = true;
        }
        #endregion
        #region 对外方法
        public async void Save(Action<SetupViewSaveResult> callback)
        {
            // A save with nothing to send counts as a successful, complete result.
            var result = new SetupViewSaveResult() { Success = true, Complete = true };
            result.View = this;
            // Only binding changes set the flag. Greeting edits are detected by comparing the
            // editor content with the loaded greetings.
            if (!_IsDataInit)
            {
                callback.Invoke(result);
                return;
            }
            // The awaited read means the callback runs after the editor returns its content, not
            // before Save returns to the caller.
            var greetings = await this.txtContent.GetData();
            // Suppose nothing was bound-edited and the editor returns the loaded text:
            // object.Equals is true and no request is made. If both values are null they also
            // count as equal.
            if (!_IsUserChanged && object.Equals(greetings, _ViewModel.Greetings))
            {
                callback.Invoke(result);
                return;
            }
            // The view model still holds the greetings as loaded, so the editor content is written
            // over the mapped value.
            var input = _Mapper.Map<SiteSettings_MobileAutoGreetingsInDto>(_ViewModel);
            input.Greetings = greetings;
            var apiRequestResult = _ApiUnity.Site.UpdateSiteSettings_MobileAutoGreetings(input);
            result.Success = apiRequestResult.Successful;//保存错误时一定返回false
            result.ViewAPIResult = apiRequestResult;
            result.Complete = true;
            // The callback still receives Success false and the API result, so the caller can show
            // the failure.
            if (!apiRequestResult.Successful)
            {
                _BusyCoverAdapter.Animation = false;
                _BusyCoverAdapter.Text = apiRequestResult.Message;
                callback.Invoke(result);
                return;
            }
            callback.Invoke(result);
        }

        /// <summary>
        /// Pushes pending binding values to the source, then hands the resulting errors to the
        /// on-screen monitor. Only the returned flag reports validity.
        /// </summary>
        public bool Validate()
        {
            var validateResult = ValidateHelper.UpdateSource(this);
            this.validationErrorMonitor.ErrorList = validateResult.ValidationErrorList;
            return validateResult.Success;
        }

        /// <summary>
        /// No asynchronous checks exist, so this always completes with true.
        /// </summary>
        public Task<bool> ValidateAsync()
        {
            return Task.Run(() => true);
        }

        /// <summary>
        /// Only the greeting editor is disposed.
        /// </summary>
        public void Dispose()
        {
            this.txtContent.Dispose();
        }

        #endregion
    }
}
