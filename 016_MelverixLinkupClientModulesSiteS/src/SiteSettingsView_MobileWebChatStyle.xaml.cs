/*
 * Shows and saves the mobile web chat style settings as a page inside an ISetupView host. On the
 * first Loaded event it fetches the settings synchronously, maps them into a view model that
 * becomes the DataContext, and loads the chat window title into dataGridTitle on its own. Bound
 * edits, a finished logo upload, or a title grid that no longer matches the loaded title make the
 * page savable. The color buttons write the picked color into text boxes as HTML color text. Save
 * maps the view model back, takes the title from the grid, sends it, and always reports through
 * the callback.
 */
using AutoMapper;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Languages;
using Melverix.Linkup.Server.Models.Dto;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using static Melverix.Linkup.Client.Core.UIReflectionHelper;

using System.Windows.Forms;
using Melverix.Linkup.Client.Controls;

namespace Melverix.Linkup.Client.Modules.SiteSettings
{
    /// <summary>
    /// SiteSettingsView_MobileWebChatStyle.xaml 的交互逻辑
    /// </summary>
    public partial class SiteSettingsView_MobileWebChatStyle : UserControlBase, ISetupPageView
    {
        #region Fields
        #region 当前View数据

        /// <summary>
        /// Filled only by a successful first load, so it stays null until then; Save reads it only
        /// after checking _IsLoaded.
        /// </summary>
        private SiteSettings_MobileWebChatStyle _ViewModel;

        #endregion

        #region 界面

        /// <summary>
        /// Set only at the end of a successful load, so a failed load leaves it false and a later
        /// Loaded event tries again; InCase also reports it.
        /// </summary>
        private bool _IsLoaded = false;

        /// <summary>
        /// 提示工具
        /// </summary>
        private BusyCoverAdapter _BusyCC;

        /// <summary>
        /// Created on the first load; its Close action hides the host cover that
        /// BtnUploadLogoImage_Click shows.
        /// </summary>
        private SimpleUploadView _LogoImageUploadView;

        /// <summary>
        /// Assigned by the host through SetupView and used for the cover and for message boxes, so
        /// it must be set before the upload button is used.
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
        public string Title => ShellLanguage.Current.SiteSettings_SiteSettingsView_MobileWebChatStyle_Title;

        /// <summary>
        /// 是否需要
        /// </summary>
        public bool InCase => _IsLoaded;

        public System.Windows.Controls.UserControl View => this;
        #endregion

        #region Constructors
        public SiteSettingsView_MobileWebChatStyle()
        {
            InitializeComponent();
            this._BusyCC = new BusyCoverAdapter(this.rootGrid);
            // Fills the combo box with the enum's values, with their display text looked up in the
            // CommonLanguage resources.
            BindingHelper.Binding<EnumWebChatLogoAndTitleDisplayMode>(this.comboBoxLogoAndTitleDisplayMode, CommonLanguage.Current.ResourceManager);
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// 窗体第一次载入时自动加载列表
        /// </summary>
        private void This_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again each time the control re-enters the visual tree; this guard
            // limits loading to one success.
            if (_IsLoaded)
            {
                return;
            }
            this._LogoImageUploadView = new SimpleUploadView();
            this._LogoImageUploadView.Close = c =>
            {
                _SetupView.Cover.Hide();
            };
            _BusyCC.ShowLoading();

            {
                // Runs on the UI thread, so the loading cover stays up until the call returns.
                ApiRequestResult<SiteSettings_MobileWebChatStyleOutDto> _ApiRequestResult = this._Api.Site.GetSiteSettings_MobileWebChatStyle();
                // On failure the animation stops and the error text stays on the cover, which
                // keeps hiding the page.
                if (!_ApiRequestResult.Successful)
                {
                    this._BusyCC.Animation = false;
                    this._BusyCC.Text = _ApiRequestResult.Message;
                    return;
                }

                this._ViewModel = this._Mapper.Map<SiteSettings_MobileWebChatStyle>(_ApiRequestResult.NormalResult.Data);

                this.DataContext = this._ViewModel;

                // The title is kept outside the bindings; Save compares the grid data with
                // ChatWindowTitle to detect title edits.
                this.dataGridTitle.SetData(this._ViewModel.ChatWindowTitle);
            }

            this._BusyCC.IsBusy = false;
            this._IsLoaded = true;
        }

        /// <summary>
        /// Raised by bindings that notify source updates; any such update makes Save send data.
        /// </summary>
        private void This_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            this._IsChanged = true;
        }

        private void BtnUploadLogoImage_Click(object sender, RoutedEventArgs e)
        {
            if (this._OpenFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // The cover is shown before the upload starts, and the upload view's Close action
            // hides it again.
            this._SetupView.ShowCover((FrameworkElement)this._LogoImageUploadView, false);
            this._LogoImageUploadView.Upload(this._OpenFileDialog.FileName, UploadCallback);
        }

        /// <summary>
        /// 上传完成回调
        /// </summary>
        /// <param name="c"></param>
        private void UploadCallback(FileUploadedCallbackArgs c)
        {
            if (c.Result.Successful)
            {
                // Only the URL of the first result item is used as the logo.
                _ViewModel.LogoImage = c.Result.Data.ResultItemList[0].Url;
                this._IsChanged = true;
            }
            else
            {
                this._SetupView.ShowMessageBox(c.Result.Message, MessageBoxImage.Error, MessageBoxButton.OK);
            }
        }
        #endregion

        #region Methods

        #region 图片选择

        private OpenFileDialog _OpenFileDialog = new OpenFileDialog();

        #endregion

        #region 颜色选择

        /// <summary>
        /// The three color buttons share one dialog, so each one opens on the last picked color.
        /// </summary>
        private ColorDialog _ColorDialog = new ColorDialog();

        private void BtnChooseThemeGeneralColor_Click(object sender, RoutedEventArgs e)
        {
            if (_ColorDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // ColorTranslator.ToHtml turns the picked color into HTML color text for the box.
            this.txtThemeGeneralColor.Text = System.Drawing.ColorTranslator.ToHtml(_ColorDialog.Color);

        }

        private void BtnChooseThemeSecondaryColor_Click(object sender, RoutedEventArgs e)
        {
            if (_ColorDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            this.txtThemeSecondaryColor.Text = System.Drawing.ColorTranslator.ToHtml(_ColorDialog.Color);

        }

        private void BtnChooseButtonColor_Click(object sender, RoutedEventArgs e)
        {
            if (_ColorDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            this.txtButtonColor.Text = System.Drawing.ColorTranslator.ToHtml(_ColorDialog.Color);
        }
        #endregion

        #region 对接主程序

        /// <summary>
        /// 保存视图数据
        /// </summary>
        /// <param name="callback"></param>
        public void Save(Action<SetupViewSaveResult> callback)
        {
            // Starts out as a successful result, so a page with nothing to save still reports
            // success.
            SetupViewSaveResult _SaveResult = new SetupViewSaveResult
            {
                Success = true,
                Complete = true
            };
            _SaveResult.View = this;

            // Skips the request if the page never loaded, or if no binding changed and the title
            // grid still equals the loaded title; Equals(object, object) also covers null values.
            if (!this._IsLoaded || (!this._IsChanged && Equals(this.dataGridTitle.GetData(), this._ViewModel.ChatWindowTitle)))
            {
                callback.Invoke(_SaveResult);
                return;
            }

            // The mapped title is replaced on the next line by the grid's current data.
            SiteSettings_MobileWebChatStyleInDto _ApiInDto = this._Mapper.Map<SiteSettings_MobileWebChatStyleInDto>(this._ViewModel);

            // 更新：标题
            _ApiInDto.ChatWindowTitle = this.dataGridTitle.GetData();

            ApiRequestResult _ApiRequestResult = this._Api.Site.UpdateSiteSettings_MobileWebChatStyle(_ApiInDto);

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
        public bool Validate()
        {
            // Pushes the bound values to their sources, then hands any collected errors to
            // validationErrorMonitor for display.
            ValidateResult _ValidateResult = ValidateHelper.UpdateSource(this);
            this.validationErrorMonitor.ErrorList = _ValidateResult.ValidationErrorList;
            return _ValidateResult.Success;
        }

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
