/*
 * Edits one quick-reply category inside a cover supplied by the caller, and the same view serves
 * both creating and editing. The caller prepares it with Reset for a new category or SetData for
 * an existing one. Either call binds the object as DataContext and sets the Edit flag. Enter or
 * the OK button then runs Submit, which validates and calls Create or Update. Both save calls wait
 * for the API result; on success they set the parent cover's DialogResult to true and hide it, and
 * on failure they leave the busy cover up with the server message.
 */
using System;
using System.Windows;
using Melverix.Linkup.Client.Controls;
using AutoMapper;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Server.Models.Dto;

namespace Melverix.Linkup.Client.Modules.QuicklyReply {
    /// <summary>
    /// 快捷回复分类编辑视图
    /// 包含快捷回复分类的新增和编辑视图
    /// </summary>
    public partial class EditQuicklyReplyCategoryView {
        private static readonly LocalContextService _localContext = ServiceUnity.LocalContextService;
        private static readonly QuicklyReplyApi _quicklyReplyApi = ApiUnity.Instance.QuicklyReply;
        private static readonly IMapper _mapper = ServiceUnity.Mapper;

        private readonly BusyCoverAdapter _busyCoverAdapter;
        /// <summary>
        /// Cover supplied by the caller; the view hides it to close itself and sets its
        /// DialogResult to report a successful save.
        /// </summary>
        private readonly IUIElementCover _parentCover;

        private bool _edit;
        private QuicklyReplyCategory _data;

        public bool Edit { get { return _edit; } }

        public QuicklyReplyCategory Data { get { return _data; } }

        public EditQuicklyReplyCategoryView(IUIElementCover cover) {
            InitializeComponent();

            _parentCover = cover;
            _busyCoverAdapter = new BusyCoverAdapter(rootGrid);
            _parentCover.Showed += Showed;
        }

        private void RootGridLoaded(object sender, RoutedEventArgs e) {
            SetFocus();
        }

        private void RootGridKeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Only Enter submits; any other key released inside the grid is ignored.
            if (e.Key != System.Windows.Input.Key.Return)
                return;

            Submit();
        }

        #region Cover

        private void Showed(object sender, EventArgs e) {
            // The cover may be showing a different child; focus is taken only when this view is
            // the one displayed.
            if (_parentCover.ChildContent != this)
                return;

            SetFocus();
        }

        #endregion

        #region 点击确认按钮

        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            Submit();
        }

        #endregion

        #region 点击取消按钮

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            _parentCover.Hide();
        }

        #endregion

        #region 设置焦点

        private void SetFocus() {
            txtName.Focus();
            // Puts the caret after the existing text, so an existing name can be extended without
            // clicking first.
            txtName.SelectionStart = txtName.Text.Length;
        }

        #endregion

        #region 验证

        public bool Validate() {
            // Pushes the bound input to the data object and collects rule failures; the failures
            // go to the on-screen error monitor, and Success decides whether saving continues.
            var result = ValidateHelper.UpdateSource(this);
            validationErrorMonitor.ErrorList = result.ValidationErrorList;

            return result.Success;
        }

        #endregion

        #region 重置

        public void Reset() {
            _data = new QuicklyReplyCategory();
            DataContext = Data;

            validationErrorMonitor.ErrorList = null;
            _edit = false;
        }

        #endregion

        #region 设置数据

        public void SetData(QuicklyReplyCategory data) {
            _data = data;

            if(_data != null) {
                // Calls the object's snapshot before the user starts changing it; a null argument
                // skips this and leaves Edit as it was.
                _data.Snapshot.Snapshot();
                _edit = true;
            }

            // Setting DataContext to the object it already holds raises no change in WPF, so it is
            // cleared first to make the bindings read the values again.
            if(DataContext == data)
                DataContext = null;

            DataContext = Data;

            validationErrorMonitor.ErrorList = null;
        }

        #endregion

        #region 快捷回复分类保存

        private void Submit() {
            if (!Validate())
                return;

            if(Edit) {
                Update();
            }
            else {
                Create();
            }
        }

        public void Create() {
            _busyCoverAdapter.ShowLoading();

            _data.StaffId = _localContext.Staff.Id;
            // Local time formatted as yyyyMMddHHmmss parses to a 14-digit number, so a category
            // created later gets a larger order value.
            _data.NumericalOrder = long.Parse(DateTime.Now.ToString("yyyyMMddHHmmss"));

            var quicklyReplyCategoryInDto = _mapper.Map<QuicklyReplyCategoryInDto>(_data);
            var result = _quicklyReplyApi.CreateQuicklyReplyCategory(quicklyReplyCategoryInDto);
            if (result.Successful) {
                // The server's new id is written back, so a caller reading Data after the cover
                // closes holds the saved category with its id.
                _data.Id = result.NormalResult.Data;

                _busyCoverAdapter.IsBusy = false;
                _parentCover.DialogResult = true;
                _parentCover.Hide();
            }
            else {
                // On failure the busy cover stays up: its animation stops and the server message
                // replaces its text.
                _busyCoverAdapter.Animation = false;
                _busyCoverAdapter.Text = result.Message;
            }
        }

        public void Update() {
            _busyCoverAdapter.ShowLoading();

            var quicklyReplyCategoryInDto = _mapper.Map<QuicklyReplyCategoryInDto>(_data);
            var result = _quicklyReplyApi.UpdateQuicklyReplyCategory(quicklyReplyCategoryInDto);
            if (result.Successful) {
                _busyCoverAdapter.IsBusy = false;
                _parentCover.DialogResult = true;
                _parentCover.Hide();
            }
            else {
                _busyCoverAdapter.Animation = false;
                _busyCoverAdapter.Text = result.Message;
            }
        }

        #endregion
    }
}
