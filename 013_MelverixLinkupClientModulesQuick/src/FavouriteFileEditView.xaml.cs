/*
 * Edits one favourite-file record. The record is either a new one prepared by Reset or an existing
 * one passed to SetData. The view reports back through the Close callback: true after a save,
 * false on cancel. A picked local file is uploaded through a SimpleUploadView shown in an inner
 * cover, and the upload result fills in the URL, size in MB, extension and, unless the user typed
 * one, the name. Typing a different URL afterwards drops the size and extension. OK validates,
 * then Add or Update calls the API and waits for the result; a failure shows the server message in
 * the same inner cover.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Melverix.Linkup.Client.Controls;
using System.Windows.Forms;
using System.IO;
using AutoMapper;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Server.Models.Dto;

namespace Melverix.Linkup.Client.Modules.QuicklyReply {
    /// <summary>
    /// 收藏文件编辑视图
    /// 包含收藏文件的新增和编辑
    /// </summary>
    public partial class FavouriteFileEditView {
        private static readonly FavouriteFileApi _favouriteFileApi = ApiUnity.Instance.FavouriteFile;
        private static readonly IMapper _mapper = ServiceUnity.Mapper;

        private readonly BusyCoverAdapter _busyCoverAdapter;
        /// <summary>
        /// Inner cover over the view's own grid; it hosts either the upload view or the error
        /// message box, one at a time.
        /// </summary>
        private readonly UIElementCover _addCover;
        private readonly CoverMessageBoxView _messageBoxView;

        private bool _edit;
        private FavouriteFile _favouriteFile;
        /// <summary>
        /// Completion callback set by the caller; it may be null, in which case closing does
        /// nothing.
        /// </summary>
        private Action<bool> _closed;

        public bool Edit { get { return _edit; } }
        public FavouriteFile FavouriteFile { get { return _favouriteFile; } }

        public Action<bool> Close { get { return _closed; } set { _closed = value; } }
        private OpenFileDialog _openFileDialog = new OpenFileDialog();
        /// <summary>
        /// Name and URL of the last file uploaded since Reset or SetData; both stay empty until an
        /// upload completes.
        /// </summary>
        private string _tempName = string.Empty;
        private string _tempUrl = string.Empty;

        public FavouriteFileEditView() {
            InitializeComponent();

            _busyCoverAdapter = new BusyCoverAdapter(rootGrid);
            _addCover = new UIElementCover(rootGrid);
            _messageBoxView = new CoverMessageBoxView(_addCover);
        }

        private void RootGridLoaded(object sender, RoutedEventArgs e) {
        }

        #region 选择文件
        
        /// <summary>
        /// 选择文件并上传，名称为空或仍为上次上传的文件名时，以当前文件名填入名称
        /// 文件达到5MB时提示并放弃上传
        /// </summary>
        private void BtnUpload_Click(object sender, RoutedEventArgs e)
        {
            if (this._openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            var filePath = this._openFileDialog.FileName;
            var fileInfo = new FileInfo(filePath);

            // Bytes to megabytes, rounded to two places, with a floor of 0.01; for example, 3,000
            // bytes is 0.0029, which rounds to 0 and is raised to 0.01.
            var size = (double) fileInfo.Length / 1024/1024;
            size = Math.Round(size, 2);
            if (size == 0) {
                size = 0.01;
            }

            // The limit is checked on the rounded value: 5,237,000 bytes is 4.994, which rounds to
            // 4.99 and passes; 5,242,880 bytes is exactly 5 and is refused.
            if (size >= 5)
            {
                System.Windows.MessageBox.Show("您所上传的文件已超过5MB，此文件服务器无法存储，请联系服务器（图片存储）管理员！", "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            var uploadView = new SimpleUploadView();
            // Closing the upload view hides the inner cover, whatever the upload result was.
            uploadView.Close = result => {
                _addCover.Hide();
            };
            _addCover.ChildContent = uploadView;
            _addCover.Show();

            uploadView.Upload(filePath, result => {
                // Only the URL of the first returned item is used.
                var fileUrl = result.Result.Data.ResultItemList[0].Url;
                // A name the user typed is kept; it is replaced only when blank or still equal to
                // the previous upload's file name, so picking another file also updates a name
                // that was filled in automatically.
                if (string.IsNullOrEmpty(_favouriteFile.Name) || _favouriteFile.Name == _tempName)
                {
                    _favouriteFile.Name = fileInfo.Name;
                }

                _tempName = fileInfo.Name;
                _tempUrl = fileUrl;

                _favouriteFile.Url = fileUrl;
                _favouriteFile.Size = size;
                // The leading dot is stripped, so report.pdf gives the extension pdf.
                _favouriteFile.Extension = fileInfo.Extension.TrimStart('.');
            });
        }

        #endregion

        private void TxtUrl_TextChanged(object sender, TextChangedEventArgs e) {
            // Size and Extension describe the uploaded file, so they are dropped once the URL box
            // holds something else; before any upload _tempUrl is empty and nothing changes.
            if (!string.IsNullOrEmpty(_tempUrl) && _favouriteFile.Size != null && txtUrl.Text != _tempUrl)
            {
                _favouriteFile.Size = null;
                _favouriteFile.Extension = null;
            }
        }

        #region 点击确认按钮

        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            if (!Validate())
                return;

            if (_edit) {
                Update();
            }
            else {
                Add();
            }
        }

        #endregion

        #region 点击取消按钮

        private void BtnCancel_Click(object sender, RoutedEventArgs e) {
            // The delegate is copied to a local before the null check, and the same pattern is
            // used in Add and Update.
            Action<bool> handle = Close;
            if (handle != null)
                handle(false);
        }

        #endregion
		
		#region 重置

        public void Reset() {
            _tempName = string.Empty;
            _tempUrl = string.Empty;
           

            _favouriteFile = new FavouriteFile();
            DataContext = FavouriteFile;

            // Removes any upload view or message box left over from the previous use of the view.
            _addCover.ChildContent = null;
            _edit = false;
        }

        #endregion

        #region 设置数据

        public void SetData(FavouriteFile data) {
            // Cleared so that a name from an earlier upload is not treated as automatic and
            // overwritten by the next upload.
            _tempName = string.Empty;
            _tempUrl = string.Empty;
            _favouriteFile = data;

            if(_favouriteFile != null) {
                _favouriteFile.Snapshot.Snapshot();
                _edit = true;
            }

            // Clearing first makes WPF rebind even when the same object is passed in again.
            if(DataContext == data)
                DataContext = null;

            DataContext = FavouriteFile;
        }

        #endregion

        #region 验证

        public bool Validate() {
            // Name and Description use Explicit binding, so their text is pushed to the object only
            // here.
            var result = ValidateHelper.UpdateSource(this);
            return result.Success;
        }

        #endregion

        #region 添加

        public void Add() {
            _busyCoverAdapter.ShowLoading();

            var favouriteFileInDto = _mapper.Map<FavouriteFileInDto>(_favouriteFile);
            var result = _favouriteFileApi.CreateFavouriteFile(favouriteFileInDto);
            if (result.Successful) {
                _busyCoverAdapter.IsBusy = false;
                var handle = Close;
                if (handle != null)
                    handle(true);
            }
            else {
                // On failure the busy cover is dismissed and the message is shown in the inner
                // cover with an OK button, while the view stays open for another attempt.
                _busyCoverAdapter.IsBusy = false;
                _messageBoxView.Image = MessageBoxImage.None;
                _messageBoxView.Text = result.Message;
                _messageBoxView.Button = MessageBoxButton.OK;

                _addCover.ChildContent = _messageBoxView;
                _addCover.Show();
            }
        }

        #endregion

        #region 修改

        public void Update() {
            _busyCoverAdapter.ShowLoading();

            // Mirrors Add but calls the update endpoint; the mapped DTO carries the record's
            // current values.
            var favouriteFileInDto = _mapper.Map<FavouriteFileInDto>(_favouriteFile);
            var result = _favouriteFileApi.UpdateFavouriteFile(favouriteFileInDto);
            if (result.Successful) {
                _busyCoverAdapter.IsBusy = false;
                var handle = Close;
                if (handle != null)
                    handle(true);
            }
            else {
                _busyCoverAdapter.IsBusy = false;
                _messageBoxView.Image = MessageBoxImage.None;
                _messageBoxView.Text = result.Message;
                _messageBoxView.Button = MessageBoxButton.OK;

                _addCover.ChildContent = _messageBoxView;
                _addCover.Show();
            }
        }

        #endregion
    }
}
