/*
 * Implements one settings page for three numbered customer fill-in fields, each with a
 * multilingual title and description. On the first Loaded event the page fetches the settings from
 * the site API, maps them into a view model used as DataContext, and copies the six title and
 * description values into grid editors. Save compares those editors with the loaded values, builds
 * an input DTO from the view model, overwrites its six multilingual values with the editor
 * contents and sends it, reporting through the callback. _dataReady gates both loading and saving,
 * and _isDataChanged decides whether anything is sent.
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
    /// SiteSettingsView_CustomerFillInFieldBeforeStart.xaml 的互動邏輯
    /// </summary>
    public partial class SiteSettingsView_CustomerFillInFieldBeforeStart : UserControlBase, ISetupPageView
    {
        // 資料物件, 綁定的來源
        private SiteSettings_CustomerFillInFieldBeforeStart _viewModel = null;
        /// <summary>
        /// Set by SourceUpdated on bindings, and by Save when a grid editor differs from the loaded
        /// value. While false, Save sends nothing.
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
        public string ViewName => "Melverix.Linkup.Client.Modules.SiteSettings.SiteSettingsView_CustomerFillInFieldBeforeStart";

        // 設定頁面的名稱, 用來顯示在側邊清單上
        public string Title => Languages.ShellLanguage.Current.SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Title;

        /// <summary>
        /// 是否有取得資料
        /// </summary>
        public bool InCase => _dataReady;

        public System.Windows.Controls.UserControl View => this;

        #region Initialize

        private ConfigurationService _configurationService = ServiceUnity.ConfigurationService;
        private ApiUnity _api = ApiUnity.Instance;
        private AutoMapper.IMapper _mapper = ServiceUnity.Mapper;

        public SiteSettingsView_CustomerFillInFieldBeforeStart()
        {
            // InitializeComponent must run first, because the busy cover below wraps rootGrid,
            // which exists only once the XAML has been loaded.
            InitializeComponent();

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
            // Loaded can fire each time the page is shown again; once data has been fetched, the
            // page keeps its view model and any unsaved edits instead of reloading.
            if (this._dataReady == true)
            {
                return;
            }

            // 以下是需要聯絡雲端取得資料的動作
            _busyCover.ShowLoading();

            // 呼叫 Api 取得進線前自訂欄位設定
            var result = _api.Site.GetSiteSettings_CustomerFillInFieldBeforeStart();
            // On failure the cover stays up with its animation stopped and the API message as
            // text, and _dataReady stays false, so the next Loaded retries the fetch and Save
            // sends nothing.
            if (result.Successful == false)
            {
                _busyCover.Animation = false;
                _busyCover.Text = result.Message;
                return;
            }

            // 因為共用相同XAML中的binding物件, 所以只能有一個DataContext
            this._viewModel = this._mapper.Map<SiteSettings_CustomerFillInFieldBeforeStart>(result.NormalResult.Data);
            this.DataContext = this._viewModel;

            // The grid editors are filled by hand here and read back by hand in Save, outside of
            // binding.
            dataGridTitle1.SetData(_viewModel.CustomerFillInFieldBeforeStart1_Title);
            dataGridDescription1.SetData(_viewModel.CustomerFillInFieldBeforeStart1_Description);
            dataGridTitle2.SetData(_viewModel.CustomerFillInFieldBeforeStart2_Title);
            dataGridDescription2.SetData(_viewModel.CustomerFillInFieldBeforeStart2_Description);
            dataGridTitle3.SetData(_viewModel.CustomerFillInFieldBeforeStart3_Title);
            dataGridDescription3.SetData(_viewModel.CustomerFillInFieldBeforeStart3_Description);

            // 關閉忙碌覆蓋
            _busyCover.IsBusy = false;

            // 這一頁的資料已經搞定了
            this._dataReady = true;
        }

        /// <summary>
        /// Any binding transfer marks the page dirty, and nothing in this class resets the flag, so
        /// after one edit every later Save sends the data again.
        /// </summary>
        private void DataChanged(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            this._isDataChanged = true;
        }

        private void DataGridCombilations_AddButtonClick(object sender, RoutedEventArgs e)
        {
        }

        private void control_Initialized(object sender, RoutedEventArgs e)
        {
        }


        #endregion

        #region IDetailPageView

        /// <summary>
        /// 進行存檔
        /// </summary>
        public void Save(System.Action<SetupViewSaveResult> callback)
        {
            // The result starts as successful and complete, so the paths that skip the API still
            // report success to the setup window.
            SetupViewSaveResult result = new SetupViewSaveResult
            {
                Success = true,
                Complete = true,
                View = this,
            };

            // The grid editors are not bound, so their edits are found by comparing with the loaded
            // values.
            if (this._dataReady
                && (!Equals(dataGridTitle1.GetData(), _viewModel.CustomerFillInFieldBeforeStart1_Title)
                    || !Equals(dataGridDescription1.GetData(), _viewModel.CustomerFillInFieldBeforeStart1_Description)
                    || !Equals(dataGridTitle2.GetData(), _viewModel.CustomerFillInFieldBeforeStart2_Title)
                    || !Equals(dataGridDescription2.GetData(), _viewModel.CustomerFillInFieldBeforeStart2_Description)
                    || !Equals(dataGridTitle3.GetData(), _viewModel.CustomerFillInFieldBeforeStart3_Title)
                    || !Equals(dataGridDescription3.GetData(), _viewModel.CustomerFillInFieldBeforeStart3_Description)))
            {
                // This line is reached only when _dataReady is true, and the && also keeps the
                // comparisons from reading a null _viewModel before a successful load. A single
                // differing editor is enough to mark the page dirty.
                this._isDataChanged = true;
            }

            // 若沒有資料或資料未變動則略過此區
            if (this._dataReady == false || this._isDataChanged == false)
            {
                // Each return path calls the callback exactly once, including this skip.
                callback(result);
                return;
            }

            // All three fields are forced to single-row before mapping, so the DTO always carries
            // false for MultipleRow whatever was loaded. This also changes the view model in
            // place.
            _viewModel.CustomerFillInFieldBeforeStart1_MultipleRow = false;
            _viewModel.CustomerFillInFieldBeforeStart2_MultipleRow = false;
            _viewModel.CustomerFillInFieldBeforeStart3_MultipleRow = false;

            // 準備傳送給Api的相關物件
            SiteSettings_CustomerFillInFieldBeforeStartInDto src = _mapper.Map<SiteSettings_CustomerFillInFieldBeforeStartInDto>(_viewModel);

            // 進線前即輸入自訂欄位
            // 欄位設定1
            // 標題多語系
            src.CustomerFillInFieldBeforeStart1_Title = dataGridTitle1.GetData();
            // 說明多語系
            src.CustomerFillInFieldBeforeStart1_Description = dataGridDescription1.GetData();

            // 欄位設定2
            // 標題多語系
            src.CustomerFillInFieldBeforeStart2_Title = dataGridTitle2.GetData();
            // 說明多語系
            src.CustomerFillInFieldBeforeStart2_Description = dataGridDescription2.GetData();

            // 欄位設定3
            // 標題多語系
            src.CustomerFillInFieldBeforeStart3_Title = dataGridTitle3.GetData();
            // 說明多語系
            src.CustomerFillInFieldBeforeStart3_Description = dataGridDescription3.GetData();

            // The six multilingual values were just overwritten with the editor contents, so they
            // take precedence over what the mapper copied. The update runs synchronously, and its
            // result sets Success and is attached as ViewAPIResult.
            var srcResult = _api.Site.UpdateSiteSettings_CustomerFillInFieldBeforeStart(src);
            result.Success = srcResult.Successful;
            result.ViewAPIResult = srcResult;
            result.Complete = true;
            if (srcResult.Successful == false)
            {
                // A failed update leaves the view model and _isDataChanged as they are, so a later
                // Save retries with the same values. The API message goes to the busy cover.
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
            // No check is made here: the task always completes with true on a thread-pool thread.
            return System.Threading.Tasks.Task.Run(
                () =>
                {
                    return true;
                });
        }
        #endregion
    }
}
