/*
 * Implements the settings page for a simulated customer waiting queue. The constructor fills the
 * checkbox and queue-size labels from the current language. The first Loaded event fetches the
 * settings from the site API, maps them into a view model and sets it as DataContext. Edits reach
 * the view model only through bindings, and their DataChanged handler sets _isDataChanged. Save
 * then maps the whole view model into an input DTO and sends it, reporting through the callback.
 * Nothing is sent before a successful load or before a binding change.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Server.Models.Dto;

namespace Melverix.Linkup.Client.Modules.SiteSettings
{
    /// <summary>
    /// SiteSettingsView_FakeCustomerWaitingQueue.xaml 的互動邏輯
    /// </summary>
    public partial class SiteSettingsView_FakeCustomerWaitingQueue : UserControlBase, ISetupPageView
    {
        // 資料物件, 綁定的來源
        private SiteSettings_FakeCustomerWaitingQueue _viewModel = null;
        /// <summary>
        /// Only DataChanged sets this flag and nothing resets it, so after the first edit every
        /// Save sends the full settings again.
        /// </summary>
        private bool _isDataChanged = false; // 紀錄是否有資料有手動變動過

        // 用來顯示擋板文字和封面的物件
        private BusyCoverAdapter _busyCover = null;

        // 是否已取得資料
        private bool _dataReady = false;

        /// <summary>
        /// Setup視窗物件本身
        /// </summary>
        public ISetupView SetupView { get; set; }

        // 設定頁面的識別名稱, 提供外部呼叫找出哪一個Setup View
        public string ViewName => "Melverix.Linkup.Client.Modules.SiteSettings.SiteSettingsView_FakeCustomerWaitingQueue";

        // 設定頁面的名稱, 用來顯示在側邊清單上
        public string Title => Languages.ShellLanguage.Current.SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_Title;

        /// <summary>
        /// 是否有取得資料
        /// </summary>
        public bool InCase => _dataReady;

        public System.Windows.Controls.UserControl View => this;

        #region Initialize

        private ConfigurationService _configurationService = ServiceUnity.ConfigurationService;
        /// <summary>
        /// The API client and mapper are read once from static members when the control is created.
        /// </summary>
        private ApiUnity _api = ApiUnity.Instance;
        private AutoMapper.IMapper _mapper = ServiceUnity.Mapper;

        public SiteSettingsView_FakeCustomerWaitingQueue()
        {
            // This must run before the labels below are set, because it creates the named
            // elements.
            InitializeComponent();

            checkBoxEnabled.Content = Languages.ShellLanguage.Current.SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue;
            txtQueueSize.Text = Languages.ShellLanguage.Current.SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_QueueSize;
            txtQueueSizeTo.Text = Languages.ShellLanguage.Current.SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_QueueSizeTo;
            txtQueueSize2.Text = Languages.ShellLanguage.Current.SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_QueueSize2;

            // 初始化忙碌覆蓋物件, 用來顯示擋板文字和訊息
            _busyCover = new BusyCoverAdapter(this.rootGrid);
        }


        #endregion

        #region Methods
        #endregion

        #region Events
        #endregion

        #region User Action


        #endregion

        #region ISetupPageView

        #endregion

        #region API

        #endregion

        #region Implements ISetupPageView

        /// <summary>
        /// 載入時取得此設定頁的資料
        /// </summary>
        private void Control_Loaded(object sender, RoutedEventArgs e)
        {
            // Once data has been fetched, showing the page again keeps the current view model and
            // any unsaved edits instead of calling the API.
            if (this._dataReady == true)
            {
                return;
            }

            // 以下是需要聯絡雲端取得資料的動作
            _busyCover.ShowLoading();

            // 呼叫 Api 取得模擬排隊設定
            var result = _api.Site.GetSiteSettings_FakeCustomerWaitingQueue();
            // On failure the cover keeps showing the API message with its animation stopped, and
            // _dataReady stays false, so the next Loaded retries and Save skips sending.
            if (result.Successful == false)
            {
                _busyCover.Animation = false;
                _busyCover.Text = result.Message;
                return;
            }

            // 因為共用相同XAML中的binding物件, 所以只能有一個DataContext
            this._viewModel = this._mapper.Map<SiteSettings_FakeCustomerWaitingQueue>(result.NormalResult.Data);
            // Assigning the view model here is what lets the XAML bindings show the fetched
            // values.
            this.DataContext = this._viewModel;

            // 關閉忙碌覆蓋
            _busyCover.IsBusy = false;

            // 這一頁的資料已經搞定了
            this._dataReady = true;
        }

        private void DataChanged(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            this._isDataChanged = true;
        }


        #endregion

        #region IDetailPageView

        /// <summary>
        /// 進行存檔
        /// </summary>
        public void Save(System.Action<SetupViewSaveResult> callback)
        {
            // The result starts as successful and complete, so the skip path below reports success
            // without calling the API.
            SetupViewSaveResult result = new SetupViewSaveResult
            {
                Success = true,
                Complete = true,
                View = this,
            };

            // 若沒有資料或資料未變動則略過此區
            if (this._dataReady == false || this._isDataChanged == false)
            {
                // Each return path calls the callback exactly once.
                callback(result);
                return;
            }

            // 準備傳送給Api的相關物件
            SiteSettings_FakeCustomerWaitingQueueInDto src = _mapper.Map<SiteSettings_FakeCustomerWaitingQueueInDto>(_viewModel);

            // The whole mapped view model is sent, not only the changed values. The call is
            // synchronous, and its result sets Success and is returned as ViewAPIResult.
            var srcResult = _api.Site.UpdateSiteSettings_FakeCustomerWaitingQueue(src);
            result.Success = srcResult.Successful;
            result.ViewAPIResult = srcResult;
            result.Complete = true;
            if (srcResult.Successful == false)
            {
                // After a failed update the page keeps its data and dirty flag, so another Save
                // resends the same settings. The message is written to the busy cover.
                _busyCover.Animation = false;
                _busyCover.Text = srcResult.Message;
                callback(result);
                return;
            }

            // 回傳Setup
            callback(result);
            return;
        }

        // 執行驗證, 驗證通過則回傳True, 不通過回傳False
        public bool Validate()
        {
            // 取得驗證結果
            ValidateResult result = ValidateHelper.UpdateSource(this);

            // 檢查結果
            validationErrorMonitor.ErrorList = result.ValidationErrorList;

            // 回傳驗證結果
            return result.Success;
        }


        /// <summary>
        /// 非同步執行驗證, 驗證通過則回傳True, 不通過回傳False
        /// </summary>
        /// <returns></returns>
        public System.Threading.Tasks.Task<bool> ValidateAsync()
        {
            // This does no validation: the task always completes with true on a thread-pool
            // thread.
            return System.Threading.Tasks.Task.Run(
                () =>
                {
                    return true;
                });
        }


        #endregion
    }
}
