/*
 * Shows and saves the web page plug-in settings as a page inside an ISetupView host. The
 * constructor fills headers and check box labels from the shell language, and fills a text box
 * with the list of URL parameters. On the first Loaded event it fetches the settings synchronously
 * and maps them into a view model used as the DataContext. Any binding source update marks the
 * page as changed. Save sends the mapped view model only when the page has loaded and changed, and
 * always reports through the callback.
 */
using AutoMapper;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Server.Models.Dto;
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using static Melverix.Linkup.Client.Core.UIReflectionHelper;

namespace Melverix.Linkup.Client.Modules.SiteSettings
{
    /// <summary>
    /// SiteSettingsView_WebPagePlugIn.xaml 的交互逻辑
    /// </summary>
    public partial class SiteSettingsView_WebPagePlugIn : UserControlBase, ISetupPageView
    {
        #region Fields
        #region 当前View数据

        /// <summary>
        /// Filled only by a successful first load, so it stays null until then; Save reads it only
        /// after checking _IsLoaded.
        /// </summary>
        private SiteSettings_WebPagePlugIn _ViewModel;

        #endregion

        #region 界面

        /// <summary>
        /// Set only after a successful load, so a failed load leaves it false and a later Loaded
        /// event tries again.
        /// </summary>
        private bool _IsLoaded = false;

        /// <summary>
        /// 提示工具
        /// </summary>
        private BusyCoverAdapter _BusyCC;

        /// <summary>
        /// Set by the host through SetupView; this page stores it and hands it back but does not
        /// call it.
        /// </summary>
        private ISetupView _SetupView;

        /// <summary>
        /// 是否有数据发生修改
        /// </summary>
        private bool _IsChanged;

        #region 加载组件所需的临时属性

        private ApiUnity _Api = ApiUnity.Instance;
        private ConfigurationService _ConfigurationService = ServiceUnity.ConfigurationService;

        private IMapper _Mapper = ServiceUnity.Mapper;


        #endregion

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// 父窗体
        /// </summary>
        public ISetupView SetupView { get => _SetupView; set => _SetupView = value; }

        /// <summary>
        /// View名称，用来区分性质
        /// </summary>
        public string ViewName => $"{this.GetType().Namespace}.{this.GetType().Name}";

        /// <summary>
        /// 当前 Page 的标题
        /// </summary>
        public string Title => ShellLanguage.Current.SiteSettings_SiteSettingsView_WebPagePlugIn_Title;

        /// <summary>
        /// 是否需要
        /// </summary>
        public bool InCase => _IsLoaded;

        public UserControl View => this;
        #endregion

        #region Constructors
        /// <summary>
        /// Internal, so only code in this assembly can create the page.
        /// </summary>
        internal SiteSettingsView_WebPagePlugIn()
        {
            InitializeComponent();

            this.txtTitleHeader.Text = ShellLanguage.Current.SiteSettings_SiteSettingsView_WebPagePlugIn_Title2;
            this.txtUrlHeader.Text = ShellLanguage.Current.SiteSettings_SiteSettingsView_WebPagePlugIn_Url;
            this.checkBoxPlugIn1.Content = ShellLanguage.Current.SiteSettings_SiteSettingsView_WebPagePlugIn_Page1;
            this.checkBoxPlugIn2.Content = ShellLanguage.Current.SiteSettings_SiteSettingsView_WebPagePlugIn_Page2;
            this.checkBoxPlugIn3.Content = ShellLanguage.Current.SiteSettings_SiteSettingsView_WebPagePlugIn_Page3;

            {
                StringBuilder _TextBuilder = new StringBuilder();
                // Each parameter goes on its own line. The first one starts with "?" and the rest
                // with "&", so the list reads like a query string; every line, the last one too,
                // ends with a newline.
                _TextBuilder.Append($"?{ShellLanguage.Current.SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_customerId}");
                _TextBuilder.Append(Environment.NewLine);
                _TextBuilder.Append($"&{ShellLanguage.Current.SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_customerName}");
                _TextBuilder.Append(Environment.NewLine);
                _TextBuilder.Append($"&{ShellLanguage.Current.SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_externalId}");
                _TextBuilder.Append(Environment.NewLine);
                _TextBuilder.Append($"&{ShellLanguage.Current.SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_externalName}");
                _TextBuilder.Append(Environment.NewLine);
                _TextBuilder.Append($"&{ShellLanguage.Current.SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_externalData}");
                _TextBuilder.Append(Environment.NewLine);
                this.txtUrlParameters.Text = _TextBuilder.ToString();
            }

            // The busy cover lies over rootGrid; This_Loaded and Save use it for loading and error
            // text.
            this._BusyCC = new BusyCoverAdapter(this.rootGrid);
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// 窗体第一次载入时自动加载列表
        /// </summary>
        private void This_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control re-enters the visual tree; this guard limits
            // loading to one success.
            if (_IsLoaded)
            {
                return;
            }
            _BusyCC.ShowLoading();

            {
                // Runs on the UI thread, so the loading cover stays up until the server answers.
                ApiRequestResult<SiteSettings_WebPagePlugInOutDto> _ApiRequestResult = this._Api.Site.GetSiteSettings_WebPagePlugIn();
                // On failure the animation stops and the error text stays on the cover, with
                // _IsLoaded still false.
                if (!_ApiRequestResult.Successful)
                {
                    this._BusyCC.Animation = false;
                    this._BusyCC.Text = _ApiRequestResult.Message;
                    return;
                }

                // The mapped model becomes the binding source, and its updates raise
                // This_SourceUpdated.
                this._ViewModel = this._Mapper.Map<SiteSettings_WebPagePlugIn>(_ApiRequestResult.NormalResult.Data);

                this.DataContext = this._ViewModel;
            }

            this._BusyCC.IsBusy = false;
            this._IsLoaded = true;
        }

        /// <summary>
        /// Any bound value pushed to the view model marks the page as changed, even if it equals
        /// the old value.
        /// </summary>
        private void This_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            this._IsChanged = true;
        }

        #endregion

        #region Methods

        #region 对接主程序

        /// <summary>
        /// 保存视图数据
        /// </summary>
        /// <param name="callback"></param>
        public void Save(Action<SetupViewSaveResult> callback)
        {
            // Starts out as a successful result, so skipping the save still reports success to the
            // host.
            SetupViewSaveResult _SaveResult = new SetupViewSaveResult
            {
                Success = true,
                Complete = true
            };
            _SaveResult.View = this;

            // With nothing loaded or changed, no request is sent.
            if (!this._IsLoaded || !this._IsChanged)
            {
                callback.Invoke(_SaveResult);
                return;
            }

            // The whole view model is mapped and sent in one update call.
            SiteSettings_WebPagePlugInInDto _ApiInDto = this._Mapper.Map<SiteSettings_WebPagePlugInInDto>(this._ViewModel);
            ApiRequestResult _ApiRequestResult = this._Api.Site.UpdateSiteSettings_WebPagePlugIn(_ApiInDto);

            _SaveResult.Success = _ApiRequestResult.Successful;
            _SaveResult.ViewAPIResult = _ApiRequestResult;
            _SaveResult.Complete = true;
            // Both outcomes invoke the callback with Complete set; a failure also shows its
            // message on the busy cover.
            if (!_ApiRequestResult.Successful)
            {
                this._BusyCC.Animation = false;
                this._BusyCC.Text = _ApiRequestResult.Message;
                callback.Invoke(_SaveResult);
                return;
            }
            callback.Invoke(_SaveResult);
        }

        #endregion

        #region 验证

        /// <summary>
        /// 验证当前所有必填，所有验证通过后返回
        /// </summary>
        public bool Validate() => UIReflectionHelper.UpdateSource(this);

        /// <summary>
        /// 异步验证，始终返回通过
        /// </summary>
        public Task<bool> ValidateAsync()
        {
            // No asynchronous checks run here; the task always returns true.
            Task<bool> _Task = Task.Run(() =>
            {
                return true;
            });
            return _Task;
        }
        #endregion

        #endregion
    }
}
