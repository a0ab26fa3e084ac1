/*
 * A settings page for the web chat window's style. On first load it fetches the settings, maps
 * them into a bound model and fills the title grid, which is not bound. Two upload buttons store a
 * logo or background image URL in the model. Three colour buttons write the chosen colour as HTML
 * text into the theme and button colour text boxes. Save sends the model, with the grid's title
 * data, only when the model is loaded and either the page was marked changed or the grid differs
 * from the model. Validate pushes the bound values back to their sources and hands any errors to
 * the error monitor.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Ins = Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using AutoMapper;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Languages;
using Forms = System.Windows.Forms;
using System.Drawing;

namespace Melverix.Linkup.Client.Modules.SiteSettings
{
    /// <summary>
    /// SiteSettingsView_WebChatStyle.xaml 的交互逻辑
    /// </summary>
    public partial class SiteSettingsView_WebChatStyle : UserControlBase, ISetupPageView
    {
        #region Variables

        private SiteSettings_WebChat model;
        private Boolean modelInited = false;
        private SimpleUploadView uploadView;
        private ApiUnity api = ApiUnity.Instance;
        private BusyCoverAdapter busyAdapter;
        private ConfigurationService confService = ServiceUnity.ConfigurationService;
        private IMapper mapper = ServiceUnity.Mapper;
        private ISetupView setupView;
        /// <summary>
        /// One file dialog is shared by both upload buttons, and one colour dialog by all three
        /// colour buttons.
        /// </summary>
        private Forms.OpenFileDialog uploadFileDialog = new Forms.OpenFileDialog();
        private Forms.ColorDialog colorDialog = new Forms.ColorDialog();
        private Boolean hasEditorData = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SiteSettingsView_WebChatStyle"/> class.
        /// </summary>
        public SiteSettingsView_WebChatStyle()
        {
            this.InitializeComponent();
            busyAdapter = new BusyCoverAdapter(this.rootGrid);
            BindingHelper.Binding<EnumWebChatLogoAndTitleDisplayMode>(this.comboBoxLogoAndTitleDisplayMode, CommonLanguage.Current.ResourceManager);
        }

        #endregion

        #region Event Handler

        private void viewOnLoaded(object sender, RoutedEventArgs e)
        {
            // Skips loading once it has succeeded. After a failed fetch this stays false, so the
            // next Loaded event tries again.
            if (modelInited) return;

            uploadView = new SimpleUploadView();
            // The single upload view is shared by both image buttons. Closing it hides the cover
            // shown by ShowCover.
            uploadView.Close = p => 
            {
                this.setupView.Cover.Hide();
            };

            // 获取数据
            busyAdapter.ShowLoading();
            var getResult = this.api.Site.GetSiteSettings_WebChatStyle();

            if (!getResult.Successful)
            {
                // Leaves the busy cover up with the error text, which blocks the page until it
                // loads successfully.
                busyAdapter.Animation = false;
                busyAdapter.Text = getResult.Message;
                return;
            }

            this.model = this.mapper.Map<SiteSettings_WebChat>(getResult.NormalResult.Data);

            this.DataContext = this.model;
            // The title grid is not bound; Save compares GetData against this value to detect
            // edits.
            this.dataGridTitle.SetData(this.model.ChatWindowTitle);

            busyAdapter.IsBusy = false;
            modelInited = true;
        }

        private void viewOnSoureceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            // Raised when a binding writes a control's value back to the model. Until this
            // happens, an image is uploaded or the title grid changes, Save sends nothing.
            hasEditorData = true;
        }

        private void btnUploadLogoImageOnClick(object sender, RoutedEventArgs e)
        {
            if (uploadFileDialog.ShowDialog() != Forms.DialogResult.OK) return;

            this.setupView.ShowCover(uploadView, false);
            // Only the first returned item's URL is stored. A failed upload leaves LogoImage
            // unchanged and shows the server message.
            uploadView.Upload(uploadFileDialog.FileName, result =>
            {
                if (result.Result.Successful)
                {
                    this.model.LogoImage = result.Result.Data.ResultItemList[0].Url;
                    hasEditorData = true;
                    return;
                }

                this.setupView.ShowMessageBox(result.Result.Message, MessageBoxImage.Error, MessageBoxButton.OK);
            });
        }

        private void btnUploadBackgroundImageOnClick(object sender, RoutedEventArgs e)
        {
            if (uploadFileDialog.ShowDialog() != Forms.DialogResult.OK) return;

            this.setupView.ShowCover(uploadView, false);
            // Same flow as the logo upload, but the URL is written to BackgroundImage.
            uploadView.Upload(uploadFileDialog.FileName, result =>
            {
                if (result.Result.Successful)
                {
                    this.model.BackgroundImage = result.Result.Data.ResultItemList[0].Url;
                    hasEditorData = true;
                    return;
                }

                this.setupView.ShowMessageBox(result.Result.Message, MessageBoxImage.Error, MessageBoxButton.OK);
            });
        }

        private void btnChooseThemeGeneralColorOnClick(object sender, RoutedEventArgs e)
        {
            if (colorDialog.ShowDialog() != Forms.DialogResult.OK) return;

            // Writes the colour as HTML text. For example, an unnamed colour with red 255, green
            // 128 and blue 0 becomes "#FF8000". The text box's own binding, not this handler,
            // carries the value to the model.
            this.txtThemeGeneralColor.Text = ColorTranslator.ToHtml(colorDialog.Color);
        }

        private void btnChooseThemeSecondaryColorOnClick(object sender, RoutedEventArgs e)
        {
            if (colorDialog.ShowDialog() != Forms.DialogResult.OK) return;

            this.txtThemeSecondaryColor.Text = ColorTranslator.ToHtml(colorDialog.Color);
        }

        private void btnChooseButtonColorOnClick(object sender, RoutedEventArgs e)
        {
            if (colorDialog.ShowDialog() != Forms.DialogResult.OK) return;

            this.txtButtonColor.Text = ColorTranslator.ToHtml(colorDialog.Color);
        }

        #endregion

        #region Public Method

        /// <summary>
        /// 保存设置项
        /// </summary>
        public void Save(Action<SetupViewSaveResult> callback)
        {
            // Preset to success so that a Save with nothing to send still reports success.
            SetupViewSaveResult result = new SetupViewSaveResult() { Success = true, Complete = true };
            result.View = this;

            // 如果未初始化则直接调用回掉并返回
            if (!modelInited || (!hasEditorData && Equals(this.dataGridTitle.GetData(), this.model.ChatWindowTitle)))
            {
                callback.Invoke(result);
                return;
            }

            SiteSettings_WebChatStyleInDto param = this.mapper.Map<SiteSettings_WebChatStyleInDto>(this.model);
            // The grid's current data replaces the mapped title, because the grid is not bound to
            // the model.
            param.ChatWindowTitle = this.dataGridTitle.GetData();
            var saveResult = this.api.Site.UpdateSiteSettings_WebChatStyle(param);

            // 设置视图保存结果
            result.Success = saveResult.Successful;
            result.ViewAPIResult = saveResult;
            result.Complete = true;

            if (!saveResult.Successful)
            {
                // A failed update leaves its message on the busy cover. The callback still gets
                // the result, with Success false and the API result attached.
                busyAdapter.Animation = false;
                busyAdapter.Text = saveResult.Message;
                callback.Invoke(result);
                return;
            }

            callback.Invoke(result);
        }
        
        /// <summary>
        /// 校验当前视图
        /// </summary>
        /// <returns>验证是否成功</returns>
        public Boolean Validate()
        {
            // The helper pushes bound values back to their sources. Its error list is then given
            // to the monitor, so failures appear on the page as well as in the returned flag.
            ValidateResult validateResult = ValidateHelper.UpdateSource(this);
            this.validationErrorMonitor.ErrorList = validateResult.ValidationErrorList;

            return validateResult.Success;
        }

        /// <summary>
        /// 校验当前视图
        /// </summary>
        /// <returns></returns>
        public async Task<Boolean> ValidateAsync()
        {
            // Always resolves to true, so only the synchronous Validate can reject this page.
            return await Task.Run<Boolean>(() => true);
        }
        #endregion

        #region ISetupNode Members

        /// <summary>
        /// Gets the setup view.
        /// </summary>
        /// <value>The setup view.</value>
        public ISetupView SetupView
        {
            get
            {
                return this.setupView;
            }
            set
            {
                this.setupView = value;
            }
        }

        #endregion

        #region ISetupPageView Members

        /// <summary>
        /// Gets the name of the setup view.
        /// </summary>
        /// <value>The name of the setup view.</value>
        public String ViewName
        {
            get { return ConstViewName.SiteSettingsView_WebChatStyle; }
        }

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>The title.</value>
        public String Title
        {
            get 
			{ 
				return ShellLanguage.Current.SiteSettings_SiteSettingsView_WebChatStyle_Title;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="ISetupPageView"/> is incase.
        /// </summary>
        /// <value><c>true</c> if incase; otherwise, <c>false</c>.</value>
        public bool InCase
        {
            // True only once the style settings have loaded.
            get { return modelInited; }
        }

        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        public UserControl View
        {
            get { return this; }
        }
        #endregion
    }
}
