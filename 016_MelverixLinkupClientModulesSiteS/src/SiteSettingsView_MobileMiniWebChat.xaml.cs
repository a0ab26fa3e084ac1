/*
 * Loads, edits and saves the mobile mini web chat settings, including the two window titles held
 * in their own editors. On first load it fetches the settings from the site API, maps them into
 * the view model used as the DataContext, and fills both title editors. Save maps the view model
 * into an input DTO, overwrites both titles with the editors' current content, sends the update,
 * and reports the result through the callback.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Client.Controls;
using AutoMapper;
using System.Threading.Tasks;

namespace Melverix.Linkup.Client.Modules.SiteSettings
{
    /// <summary>
    ///坐席端->系统设置->延迟渲染的视图->手机访客网页聊天>>小网页
    /// </summary>
    public partial class SiteSettingsView_MobileMiniWebChat : UserControlBase, ISetupPageView
    {
        #region 私有字段
        //视图输出类型
        private SiteSettings_MobileMiniWebChat _ViewModel;
        /// <summary>
        /// Set only after a successful load. It guards against a repeated fetch in Loaded and
        /// against Save running without data; InCase exposes it.
        /// </summary>
        private bool _IsDataInit;
        private readonly ApiUnity _ApiUnity = ApiUnity.Instance;
        private BusyCoverAdapter _BusyCoverAdapter;
        private readonly ConfigurationService _ConfigurationService = ServiceUnity.ConfigurationService;
        private readonly IMapper _Mapper= ServiceUnity.Mapper;
        private ISetupView _SetupView;
        /// <summary>
        /// Besides the SourceUpdated handler, this flag is also set at the end of a successful
        /// load.
        /// </summary>
        private bool _IsUserChanged;
        #endregion
        #region 接口方法和属性
        public ISetupView SetupView { get => _SetupView; set => _SetupView = value; }
        public string ViewName => nameof(SiteSettingsView_MobileMiniWebChat);
        public string Title => ShellLanguage.Current.SiteSettings_SiteSettingsView_MobileMiniWebChat_Title;
        public bool InCase => _IsDataInit;
        public UserControl View => this;
        #endregion
        #region 构造函数
        /// <summary>
        /// Internal, so only code in the same assembly can create this view.
        /// </summary>
        internal SiteSettingsView_MobileMiniWebChat()
        {
            InitializeComponent();
            _BusyCoverAdapter = new BusyCoverAdapter(this.rootGrid);
        }
        #endregion
        #region 界面事件
        /// <summary>
        /// 第一次加载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SiteSettingsView_MobileMiniWebChat_Loaded(object sender, RoutedEventArgs e)
        {
            // Returns on later Loaded events so that re-entering the visual tree does not reload
            // and discard edits.
            if (_IsDataInit)
                return;
            _BusyCoverAdapter.ShowLoading();
            var apiRequestResult = _ApiUnity.Site.GetSiteSettings_MobileMiniWebChat();
            // On failure the cover keeps the server message and the view stays uninitialized, so
            // the next Loaded tries again.
            if (!apiRequestResult.Successful)
            {
                _BusyCoverAdapter.Animation = false;
                _BusyCoverAdapter.Text = apiRequestResult.Message;
                return;
            }
            _ViewModel = _Mapper.Map<SiteSettings_MobileMiniWebChat>(apiRequestResult.NormalResult.Data);
            this.DataContext = _ViewModel;
            // Both titles are set on their editors directly rather than through binding; Save
            // reads them back.
            this.txtTitleWhenStaffOnline.SetData(_ViewModel.TitleWhenStaffOnline);
            this.txtTitleWhenNoStaffOnline.SetData(_ViewModel.TitleWhenNoStaffOnline);
            _BusyCoverAdapter.IsBusy = false;
            _IsDataInit = true;
            // With the flag already set here, Save sends an update after any successful load,
            // whether or not anything was edited.
            _IsUserChanged = true;
        }

        private void SiteSettingsView_MobileMiniWebChat_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            _IsUserChanged = true;
        }
        #endregion
        #region 对外方法
        public void Save(Action<SetupViewSaveResult> callback)
        {
            var result = new SetupViewSaveResult() { Success = true, Complete = true };
            result.View = this;
            // Example: if the load failed, _IsDataInit is false, so the callback gets Success true
            // and no request is sent.
            if (!_IsDataInit || !_IsUserChanged)
            {
                callback.Invoke(result);
                return;
            }
            var input = _Mapper.Map<SiteSettings_MobileMiniWebChatInDto>(_ViewModel);
            // The mapped DTO carries the titles as loaded, so both are replaced with what the
            // editors hold now.
            input.TitleWhenStaffOnline = this.txtTitleWhenStaffOnline.GetData();
            input.TitleWhenNoStaffOnline = this.txtTitleWhenNoStaffOnline.GetData();
            var apiRequestResult = _ApiUnity.Site.UpdateSiteSettings_MobileMiniWebChat(input);
            result.Success = apiRequestResult.Successful;//保存错误时一定返回false
            result.ViewAPIResult = apiRequestResult;
            result.Complete = true;
            // On failure the callback still runs with Success false and the API result attached.
            if (!apiRequestResult.Successful)
            {
                _BusyCoverAdapter.Animation = false;
                _BusyCoverAdapter.Text = apiRequestResult.Message;
                callback.Invoke(result);
                return;
            }
            callback.Invoke(result);
        }

        public bool Validate()
        {
            // Returns the helper's result directly; unlike the other views, no error list is shown
            // here.
            return UIReflectionHelper.UpdateSource(this);
        }

        public Task<bool> ValidateAsync()
        {
            // No asynchronous checks exist, so this always completes with true.
            return Task.Run(() => true);
        }
        #endregion
    }
}
