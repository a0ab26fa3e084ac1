/*
 * Loads, edits and saves the miscellaneous web chat settings, which are held entirely in a bound
 * view model. On first load it fetches the settings through the site API, maps them into that view
 * model, and sets it as the DataContext. Binding source updates mark the settings as changed. Save
 * sends the mapped view model only when data was loaded and at least one edit was made, and
 * reports the outcome through the callback.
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
    ///坐席端->系统设置->延迟渲染的视图->访客网页聊天->杂项
    /// </summary>
    public partial class SiteSettingsView_WebChatMisc : UserControlBase, ISetupPageView
    {
        #region 私有字段
        //视图输出类型
        private SiteSettings_WebChatMisc _ViewModel;
        /// <summary>
        /// Set only after a successful load. It stops repeat fetches in Loaded and gates Save;
        /// InCase exposes it.
        /// </summary>
        private bool _IsDataInit;
        private readonly ConfigurationService _ConfigurationService = ServiceUnity.ConfigurationService;
        private readonly ApiUnity _ApiUnity = ApiUnity.Instance;
        private readonly IMapper _Mapper= ServiceUnity.Mapper;
        private BusyCoverAdapter _BusyCoverAdapter;
        private ISetupView _SetupView;
        /// <summary>
        /// Set by the SourceUpdated handler and never cleared in this class.
        /// </summary>
        private bool _IsUserChanged;
        #endregion
        #region 接口方法和属性
        public ISetupView SetupView { get => _SetupView; set => _SetupView = value; }
        public string ViewName => nameof(SiteSettingsView_WebChatMisc);
        public string Title => ShellLanguage.Current.SiteSettings_SiteSettingsView_WebChatMisc_Title;
        public bool InCase => _IsDataInit;
        public UserControl View => this;
        #endregion
        #region 构造函数
        public SiteSettingsView_WebChatMisc()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the named combo boxes.
            BindingHelper.Binding<EnumCustomerSideHistory>(this.comboBoxCustomerSideHistory, CommonLanguage.Current.ResourceManager);
            BindingHelper.Binding<EnumFeedbackWhenEndWebChat>(this.comboBoxFeedbackWhenEndWebChat, CommonLanguage.Current.ResourceManager);
            _BusyCoverAdapter = new BusyCoverAdapter(this.rootGrid);
        }
        #endregion
        #region 界面事件
        /// <summary>
        /// 第一次加载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SiteSettingsView_WebChatMisc_Loaded(object sender, RoutedEventArgs e)
        {
            // Skips later Loaded events so that unsaved edits in the view model are not replaced.
            if (_IsDataInit)
                return;
            _BusyCoverAdapter.ShowLoading();
            var apiRequestResult = _ApiUnity.Site.GetSiteSettings_WebChatMisc();
            // On failure the cover shows the server message and _IsDataInit stays false. A later
            // Loaded retries, and Save sends nothing.
            if (!apiRequestResult.Successful)
            {
                _BusyCoverAdapter.Animation = false;
                _BusyCoverAdapter.Text = apiRequestResult.Message;
                return;
            }
            _ViewModel = _Mapper.Map<SiteSettings_WebChatMisc>(apiRequestResult.NormalResult.Data);
            // All editable values reach the view model through this DataContext, which is why Save
            // needs no extra editor reads.
            this.DataContext = _ViewModel;
            _BusyCoverAdapter.IsBusy = false;
            _IsDataInit = true;
        }

        /// <summary>
        /// Fires only for bindings that notify on source update, so only such edits count as
        /// changes.
        /// </summary>
        private void SiteSettingsView_WebChatMisc_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            _IsUserChanged = true;
        }
        #endregion
        #region 对外方法
        public void Save(Action<SetupViewSaveResult> callback)
        {
            var result = new SetupViewSaveResult() { Success = true, Complete = true };
            result.View = this;
            // Example: loaded but untouched, with the flag false. The callback gets Success true
            // and Complete true, and no request is made.
            if (!_IsDataInit || !_IsUserChanged)
            {
                callback.Invoke(result);
                return;
            }
            // The view model already holds every edit, so mapping it alone builds the full update.
            var input = _Mapper.Map<SiteSettings_WebChatMiscInDto>(_ViewModel);
            var apiRequestResult = _ApiUnity.Site.UpdateSiteSettings_WebChatMisc(input);
            result.Success = apiRequestResult.Successful;//保存错误时一定返回false
            result.ViewAPIResult = apiRequestResult;
            result.Complete = true;
            // The callback still runs with Success false and the API result, so the caller can
            // report the failure.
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
        /// Pushes pending binding values to the source and shows the returned errors in the
        /// monitor. The return value is the overall result.
        /// </summary>
        public bool Validate()
        {
            var validateResult = ValidateHelper.UpdateSource(this);
            this.validationErrorMonitor.ErrorList = validateResult.ValidationErrorList;
            return validateResult.Success;
        }

        public Task<bool> ValidateAsync()
        {
            // No asynchronous checks exist, so this always completes with true.
            return Task.Run(() => true);
        }
        #endregion
    }
}
