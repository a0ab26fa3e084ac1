/*
 * Loads the mobile web chat opening greeting from the server into an editor the first time the
 * page loads, and sends the edited text back when the hosting setup view calls Save.
 * UserControl_Loaded fills _siteSettings and sets _inited. Save, InCase and the cover handlers all
 * branch on that flag, so a page whose load failed or never ran reports success on save without
 * calling the server. The editor's visibility is set in three places: by the load result, and by
 * the setup view's CoverShowed and CoverHid events.
 */
using AutoMapper;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Common;
using Melverix.Linkup.Server.Models.Dto;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;

namespace Melverix.Linkup.Client.Modules.SiteSettings
{
    /// <summary>
    /// SiteSettingsView_MobileWebChatOpeningGreetings.xaml 的交互逻辑
    /// </summary>
    public partial class SiteSettingsView_MobileWebChatOpeningGreetings : UserControlBase, ISetupPageView, IDisposable
    {
        /// <summary>
        /// Holds the settings as last fetched from the server. It stays null until a load succeeds,
        /// and Save maps it so that fields the editor does not touch are sent back unchanged.
        /// </summary>
        private SiteSettings_MobileWebChatOpeningGreetings _siteSettings;
        private BusyCoverAdapter _busyCoverAdapter;
        private ISetupView _setupView;
        /// <summary>
        /// Set only after a successful load. It stops later Loaded events from loading again and
        /// tells Save whether there is anything to write.
        /// </summary>
        private bool _inited;

        /// <summary>
        /// 设置界面
        /// </summary>
        public ISetupView SetupView
        {
            get { return _setupView; }
            // The value must be non-null, because handlers are attached to it at once; each
            // assignment attaches them again to the new view.
            set
            {
                _setupView = value;
                _setupView.CoverShowed += SetupView_CoverShowed;

                _setupView.CoverHid += SetupView_CoverHid;
            }
        }

        /// <summary>
        /// 获取界面名称
        /// </summary>
        public string ViewName { get { return "Site_SiteSettings_MobileWebChatOpeningGreetings"; } }
        /// <summary>
        /// 获取导航的标题
        /// </summary>
        public string Title { get { return ShellLanguage.Current.SiteSettings_SiteSettingsView_MobileWebChatOpeningGreetings_Title; } }
        /// <summary>
        /// 获取在用例中是否已打开过
        /// </summary>
        public bool InCase { get { return _inited; } }

        /// <summary>
        /// 获取界面本身
        /// </summary>
        public System.Windows.Controls.UserControl View { get { return this; } }

        private ApiUnity _apiUnity = ApiUnity.Instance;

        private IMapper _mapper = ServiceUnity.Mapper;
        private List<LanguageValueItem> _languageValueItemList = LanguagesSettingsHelper.Instance.GetLanguageValueItemList();
        public SiteSettingsView_MobileWebChatOpeningGreetings()
        {
            InitializeComponent();
            // rootGrid is only assigned by InitializeComponent, so the adapter has to be created
            // after that call.
            _busyCoverAdapter = new BusyCoverAdapter(rootGrid);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // WPF can raise Loaded more than once, for example when the page is added to the
            // visual tree again; this guard keeps a second load from replacing text the user has
            // edited. A failed load leaves the flag false, so the next Loaded tries again.
            if (_inited) return;
            _busyCoverAdapter.ShowLoading();
            var apiResult = _apiUnity.Site.GetSiteSettings_MobileWebChatOpeningGreetings();
            if (!apiResult.Successful)
            {
                // On failure the loading animation stops and the server's message takes its place,
                // with the editor collapsed so that the message is what the user sees.
                _busyCoverAdapter.Animation = false;
                this.txtContent.Visibility = Visibility.Collapsed;
                _busyCoverAdapter.Text = apiResult.Message;
                return;
            }
            _siteSettings = _mapper.Map<SiteSettings_MobileWebChatOpeningGreetings>(apiResult.NormalResult.Data);
            txtContent.SetData(_siteSettings.Greetings);
            this.txtContent.Visibility = Visibility.Visible;
            _busyCoverAdapter.IsBusy = false;
            _inited = true;
        }

        /// <summary>
        /// 将数据发送到绑定的属性
        /// </summary>
        private void UserControl_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void UserControl_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        public async void Save(Action<SetupViewSaveResult> callback)
        {
            // Starting with Success and Complete set to true makes a page that was never loaded
            // count as saved.
            var result = new SetupViewSaveResult { Success = true, Complete = true };
            result.View = this;
            if (!_inited)
            {
                callback(result);
                return;
            }
            var model = _mapper.Map<SiteSettings_MobileWebChatOpeningGreetingsInDto>(_siteSettings);
            // Only Greetings comes from the editor; every other field keeps the value mapped from
            // the loaded settings.
            model.Greetings = await txtContent.GetData();
            //保存入库
            var apiResult = _apiUnity.Site.UpdateSiteSettings_MobileWebChatOpeningGreetings(model);
            // An async void method gives the caller nothing to await, so this callback is how the
            // caller learns the outcome; it runs on both the failure path and the success path.
            result.Success = apiResult.Successful;
            result.ViewAPIResult = apiResult;
            result.Complete = true;
            if (!apiResult.Successful)
            {
                _busyCoverAdapter.Animation = false;
                _busyCoverAdapter.Text = apiResult.Message;
                callback(result);
                return;
            }
            callback(result);
        }

        /// <summary>
        /// 验证视图是否可以关闭
        /// </summary>
        public bool Validate()
        {
            return true;
        }
        public Task<bool> ValidateAsync()
        {
            // Validation always succeeds here; the method only provides the asynchronous form of
            // Validate.
            return Task.Run(() =>
            {
                return true;
            });
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            txtContent.Dispose();
        }

        private void SetupView_CoverShowed(object sender, EventArgs e)
        {
            // The editor is hidden while the setup view's cover is up and shown again when the
            // cover hides, unless a failed load left its message on screen.
            this.txtContent.Visibility = Visibility.Collapsed;
        }

        private void SetupView_CoverHid(object sender, EventArgs e)
        {
            // A failed load neither sets _inited nor clears IsBusy, so this check keeps the editor
            // collapsed behind the error message.
            if (!_inited && _busyCoverAdapter.IsBusy) return;
            this.txtContent.Visibility = Visibility.Visible;
        }
    }
}
