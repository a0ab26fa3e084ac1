/*
 * A settings page for the mini web chat. On its first successful Loaded event it fetches the
 * settings through the site API, maps them into a local model and makes that model the
 * DataContext. The two title editors are not bound, so they are filled by hand from the model.
 * Binding write-backs, icon uploads and title edits set the hasEditorData flag. Save sends the
 * update only when the model is loaded and that flag is set, and it always reports back through
 * the callback. The upload handlers use the SetupView property, so it must be assigned before an
 * upload button is clicked.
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
using Forms = System.Windows.Forms;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Languages;

namespace Melverix.Linkup.Client.Modules.SiteSettings
{
    /// <summary>
    /// SiteSettingsView_MiniWebChat.xaml 的交互逻辑
    /// </summary>
    public partial class SiteSettingsView_MiniWebChat : UserControlBase, ISetupPageView
    {
        #region Variables

        private SiteSettings_MiniWebChat model;
        private Boolean modelInited = false;
        private SimpleUploadView uploadView;
        private ApiUnity api = ApiUnity.Instance;
        private BusyCoverAdapter busyAdapter;
        private ConfigurationService confService = ServiceUnity.ConfigurationService;
        private IMapper mapper = ServiceUnity.Mapper;
        private ISetupView setupView;
        private Forms.OpenFileDialog uploadFileDialog = new Forms.OpenFileDialog();
        /// <summary>
        /// Set in four places and never cleared, so once any change is seen, every later Save sends
        /// the whole model again.
        /// </summary>
        private Boolean hasEditorData = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SiteSettingsView_MiniWebChat"/> class.
        /// </summary>
        internal SiteSettingsView_MiniWebChat()
        {
            this.InitializeComponent();
            // Wraps rootGrid so that loading, busy and error states are shown as a cover over the
            // page content.
            busyAdapter = new BusyCoverAdapter(this.rootGrid);
            // Fills each combo box with the values of the given enum type, passing the common
            // language resource manager. The two position combo boxes share one enum.
            BindingHelper.Binding<EnumMiniWebChatCollapsedStyle>(this.comboBoxCollapsedStyle, CommonLanguage.Current.ResourceManager);
            BindingHelper.Binding<EnumMiniWebChatPosition>(this.comboBoxCollapsedIconPosition, CommonLanguage.Current.ResourceManager);
            BindingHelper.Binding<EnumMiniWebChatPosition>(this.comboBoxPosition, CommonLanguage.Current.ResourceManager);
        }

        #endregion

        #region Event Handler

        private void viewOnLoaded(object sender, RoutedEventArgs e)
        {
            // The flag is set only after a successful fetch, so a failed fetch leaves it false and
            // a later Loaded event runs the fetch again.
            if (modelInited) return;

            uploadView = new SimpleUploadView();
            // Every upload handler shares this one upload view. Its Close callback removes the
            // cover that the handler put on the setup view.
            uploadView.Close = p => 
            {
                this.setupView.Cover.Hide();
            };

            // 获取数据
            busyAdapter.ShowLoading();
            // A synchronous call, so the UI thread waits here while the loading cover is shown.
            var getResult = this.api.Site.GetSiteSettings_MiniWebChat();

            if (!getResult.Successful)
            {
                // Leaves the cover in place, with its animation stopped and the server message as
                // its text, so the page stays blocked.
                busyAdapter.Animation = false;
                busyAdapter.Text = getResult.Message;
                return;
            }

            this.model = this.mapper.Map<SiteSettings_MiniWebChat>(getResult.NormalResult.Data);

            this.DataContext = this.model;
            // The title editors hold their own data and are not bound. Save reads them back with
            // GetData and compares that against these model values.
            this.txtTitleWhenStaffOnline.SetData(this.model.TitleWhenStaffOnline);
            this.txtTitleWhenNoStaffOnline.SetData(this.model.TitleWhenNoStaffOnline);

            busyAdapter.IsBusy = false;
            modelInited = true;
        }

        private void viewOnSoureceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            // Raised when a binding writes a control's value back to the model. Until this
            // happens, or an icon is uploaded or a title editor changes, Save sends nothing.
            hasEditorData = true;
        }

        private void comboBoxCollapsedStyle_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The icon settings are shown only for the Icon style. Hiding them leaves any
            // uploaded icon URLs in the model.
            if (this.model.CollapsedStyle == EnumMiniWebChatCollapsedStyle.Icon)
            {
                gridIconSettings.Visibility = Visibility.Visible;
            }
            else
            {
                gridIconSettings.Visibility = Visibility.Collapsed;
            }
        }

        private void btnUploadIconImageWhenStaffOnline_Click(object sender, RoutedEventArgs e)
        {
            if (uploadFileDialog.ShowDialog() != Forms.DialogResult.OK) return;

            this.setupView.ShowCover(uploadView, false);
            // Only the first result item's URL is used. On success the URL goes into the model and
            // the page is marked changed. On failure the server message is shown and the model is
            // left as it was.
            uploadView.Upload(uploadFileDialog.FileName, result =>
            {
                if (result.Result.Successful)
                {
                    this.model.IconImageWhenStaffOnline = result.Result.Data.ResultItemList[0].Url;
                    hasEditorData = true;
                    return;
                }

                this.setupView.ShowMessageBox(result.Result.Message, MessageBoxImage.Error, MessageBoxButton.OK);
            });
        }

        private void btnUploadIconImageWhenNoStaffOnline_Click(object sender, RoutedEventArgs e)
        {
            if (uploadFileDialog.ShowDialog() != Forms.DialogResult.OK) return;

            this.setupView.ShowCover(uploadView, false);
            // Works like the staff-online upload, except that the URL goes to
            // IconImageWhenNoStaffOnline.
            uploadView.Upload(uploadFileDialog.FileName, result =>
            {
                if (result.Result.Successful)
                {
                    this.model.IconImageWhenNoStaffOnline = result.Result.Data.ResultItemList[0].Url;
                    hasEditorData = true;
                    return;
                }

                this.setupView.ShowMessageBox(result.Result.Message, MessageBoxImage.Error, MessageBoxButton.OK);
            });
        }

        #endregion

        #region Public Methods

        public void Save(Action<SetupViewSaveResult> callback)
        {
            // Starts as a successful, complete result, so the no-op paths below report success
            // without any server call.
            SetupViewSaveResult result = new SetupViewSaveResult() { Success = true, Complete = true };
            result.View = this;

            // The title editors are not bound, so their changes are detected against the model.
            if (modelInited
                && (!Equals(this.txtTitleWhenStaffOnline.GetData(), this.model.TitleWhenStaffOnline)
                    || !Equals(this.txtTitleWhenNoStaffOnline.GetData(), this.model.TitleWhenNoStaffOnline)))
            {
                hasEditorData = true;
            }

            // 如果未初始化则直接调用回掉并返回
            if (!modelInited || !hasEditorData)
            {
                // Covers two cases: a page whose data never loaded, and a loaded page with no
                // edits. Neither sends anything to the server.
                callback.Invoke(result);
                return;
            }

            // 转换设置模型并调用API保存数据
            SiteSettings_MiniWebChatInDto param = this.mapper.Map<SiteSettings_MiniWebChatInDto>(this.model);
            param.TitleWhenStaffOnline = this.txtTitleWhenStaffOnline.GetData();
            param.TitleWhenNoStaffOnline = this.txtTitleWhenNoStaffOnline.GetData();
            var saveResult = this.api.Site.UpdateSiteSettings_MiniWebChat(param);

            // 设置视图保存结果
            result.Success = saveResult.Successful;
            result.ViewAPIResult = saveResult;
            result.Complete = true;

            if (!saveResult.Successful)
            {
                // On failure the server message is shown on the busy cover before the failed
                // result is handed to the callback.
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
            // The page's validity is whatever this helper returns for the page.
            return UIReflectionHelper.UpdateSource(this);
        }

        /// <summary>
        /// 校验当前视图
        /// </summary>
        /// <returns></returns>
        public async Task<Boolean> ValidateAsync()
        {
            // The check always succeeds; it is just run on a pool thread.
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
            get { return ConstViewName.SiteSettingsView_MiniWebChat; }
        }

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>The title.</value>
        public String Title
        {
            get 
            { 
                return ShellLanguage.Current.SiteSettings_SiteSettingsView_MiniWebChat_Title;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="ISetupPageView"/> is incase.
        /// </summary>
        /// <value><c>true</c> if incase; otherwise, <c>false</c>.</value>
        public bool InCase
        {
            // True only after the settings have been fetched and mapped.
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
