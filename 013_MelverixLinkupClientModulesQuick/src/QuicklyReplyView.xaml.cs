/*
 * Hosts a single window where the current staff member manages quick-reply categories and their
 * reply items, shown as a two-level tree bound to _categoryCollection. Each add, remove, reorder,
 * save and import calls QuicklyReplyApi synchronously and changes the local collection only when
 * the call succeeds, so the tree follows what the server accepted; on failure the busy cover stays
 * up showing the server message. Selecting a reply binds it to the detail grid and snapshots it;
 * leaving it reverts unsaved edits, while saving accepts them. Adding and editing categories go
 * through a shared cover dialog whose result is applied in _coverHid. Changes set _change, and
 * closing the window then publishes QuicklyReplyUpdated.
 */
namespace Melverix.Linkup.Client.Modules.QuicklyReply
{
    using AutoMapper;
    using Newtonsoft.Json;
    using Prism.Events;
    using Prism.Ioc;
    using Melverix.Linkup.ApiContract;
    using Melverix.Linkup.Client.Controls;
    using Melverix.Linkup.Client.Core;
    using Melverix.Linkup.Client.Languages;
    using Melverix.Linkup.Server.Models.Dto;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using Forms = System.Windows.Forms;

    /// <summary>
    /// 快捷回复页面
    /// </summary>
    public partial class QuicklyReplyView : Window
    {
        /// <summary>
        /// ioc容器
        /// </summary>
        private static readonly IContainerExtension _containerExtension = ServiceUnity.Container;

        /// <summary>
        /// 事件聚合器
        /// </summary>
        private static readonly IEventAggregator _eventAggregator = ServiceUnity.EventAggregator;

        /// <summary>
        /// 本地上下文服务
        /// </summary>
        private static readonly LocalContextService _localContextService = ServiceUnity.LocalContextService;

        /// <summary>
        /// 快捷回复Api
        /// </summary>
        private static readonly QuicklyReplyApi _api = ApiUnity.Instance.QuicklyReply;

        /// <summary>
        /// 映射器
        /// </summary>
        private static readonly IMapper _mapper = ServiceUnity.Mapper;

        /// <summary>
        /// Backing list for the tree: each entry is a category whose QuicklyReply list holds its
        /// replies. _loadData replaces it wholesale; other handlers edit it in place after server
        /// calls succeed.
        /// </summary>
        private readonly ObservableCollection<QuicklyReplyCategoryAndItem> _categoryCollection = new ObservableCollection<QuicklyReplyCategoryAndItem>();

        /// <summary>
        /// 快捷回复编辑界面单例
        /// </summary>
        private static QuicklyReplyView _view;

        /// <summary>
        /// One editor instance is reused for both adding and modifying categories. After the cover
        /// closes, _coverHid reads its Edit flag and Data to decide what to apply.
        /// </summary>
        private EditQuicklyReplyCategoryView _editQuicklyReplyCategoryView;

        /// <summary>
        /// 忙碌动画
        /// </summary>
        private BusyCoverAdapter _busyCoverAdapter;

        /// <summary>
        /// 全遮盖
        /// </summary>
        private UIElementCover _uiElementCover;

        /// <summary>
        /// 信息框
        /// </summary>
        private CoverMessageBoxView _coverMessageBoxView;

        /// <summary>
        /// 存在改动
        /// </summary>
        private bool _change = false;

        /// <summary>
        /// 保存最大化前的窗口状态
        /// </summary>
        private WindowState _storeWindowState = WindowState.Maximized;

        /// <summary>
        /// 保存文件对话框
        /// </summary>
        private Forms.SaveFileDialog _saveFileDialog;

        /// <summary>
        /// 打开文件对话框
        /// </summary>
        private Forms.OpenFileDialog _openFileDialog;

        /// <summary>
        /// 构造函数
        /// </summary>
        public QuicklyReplyView()
        {
            this.InitializeComponent();
            PersonalitySettings.Set(this);
            // Recorded after PersonalitySettings.Set has run, so ShowInstance restores the state
            // the window had at construction until _windowStateChanged records a newer one.
            this._storeWindowState = this.WindowState;
            this.quickReplyInfoGrid.Visibility = Visibility.Hidden;
            // Both the dialog cover and the busy cover are layered over rootGrid, so the message
            // box and category editor appear inside this window rather than as separate windows.
            this._uiElementCover = new UIElementCover(this.rootGrid);
            this._busyCoverAdapter = new BusyCoverAdapter(this.rootGrid);
            this._coverMessageBoxView = new CoverMessageBoxView(this._uiElementCover);
            this._editQuicklyReplyCategoryView = new EditQuicklyReplyCategoryView(this._uiElementCover);
            // The content editor is hidden while any cover is shown and made visible again when it
            // closes; _coverHid also applies the category editor's result.
            this._uiElementCover.Showed += this._coverShowed;
            this._uiElementCover.Hid += this._coverHid;
            // Binding the observable collection lets later Add, Remove and Insert calls update the
            // tree without rebuilding it.
            this.treeView.ItemsSource = this._categoryCollection;
        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _windowLoaded(object sender, RoutedEventArgs e)
        {
            // Placement and owner are set before the first fetch; _loadData then shows the busy
            // cover while the list request runs.
            PersonalitySettings.SetPostion(this);
            ServiceUnity.EnvironmentService.ShellView.SetOwner(this);
            this._loadData();
        }

        /// <summary>
        /// 窗口关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _windowClosing(object sender, CancelEventArgs e)
        {
            // Stores window settings while the window still exists, pairing with
            // PersonalitySettings.Set in the constructor and SetPostion on load.
            PersonalitySettings.Store(this);
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _windowClosed(object sender, EventArgs e)
        {
            // 释放资源
            this.txtContent.Dispose();
            // 更新
            if (this._change)
            {
                // _change is set by each successful add, remove, save, import or confirmed
                // category dialog, and by any move request, so subscribers are told to refresh
                // only after such activity.
                QuicklyReplyView._eventAggregator.GetEvent<QuicklyReplyUpdated>().Publish();
            }
        }

        /// <summary>
        /// 窗口状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _windowStateChanged(object sender, EventArgs e)
        {
            // 保存最大化前的窗口状态
            if (this.WindowState != WindowState.Minimized)
            {
                // Minimized is skipped, so when ShowInstance assigns this value back, a minimized
                // window comes up Normal or Maximized instead of staying minimized.
                this._storeWindowState = this.WindowState;
            }
        }

        /// <summary>
        /// 显示实例
        /// </summary>
        public static void ShowInstance()
        {
            // 创建
            if (QuicklyReplyView._view == null || (QuicklyReplyView._view != null && !QuicklyReplyView._view.IsLoaded))
            {
                // A window that is not loaded, such as one already closed, is replaced by a fresh
                // instance resolved from the container; a loaded window is reused and just brought
                // forward.
                QuicklyReplyView._view = QuicklyReplyView._containerExtension.Resolve<QuicklyReplyView>();
            }
            // 显示
            QuicklyReplyView._view.Show();
            // Applied after Show so the window returns to the last non-minimized state recorded by
            // _windowStateChanged.
            QuicklyReplyView._view.WindowState = QuicklyReplyView._view._storeWindowState;
            QuicklyReplyView._view.Activate();
        }

        /// <summary>
        /// 展开所有内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _expandAll(object sender, RoutedEventArgs e)
        {
            this._expandAllBool();
        }

        /// <summary>
        /// 折叠所有内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _collapseAll(object sender, RoutedEventArgs e)
        {
            this._collapseAllBool();
        }

        /// <summary>
        /// 添加类别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _addCategory(object sender, RoutedEventArgs e)
        {
            // The shared editor is reset for a new category; when the cover closes, _coverHid
            // reads Edit to choose between appending and updating.
            this._editQuicklyReplyCategoryView.Reset();
            this._uiElementCover.ChildContent = this._editQuicklyReplyCategoryView;
            this._uiElementCover.Show();
        }

        /// <summary>
        /// 修改类别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _modifyCategory(object sender, RoutedEventArgs e)
        {
            if (this.treeView.SelectedItem == null)
            {
                return;
            }
            // Only categories can be modified here; a selected reply item falls through and
            // nothing opens.
            if (!(this.treeView.SelectedItem is QuicklyReplyCategoryAndItem category))
            {
                return;
            }
            // The editor gets a separate QuicklyReplyCategory copy, so the tree entry stays
            // untouched until _coverHid copies confirmed values back onto the selected category.
            var topCategory = new QuicklyReplyCategory
            {
                Id = category.Id,
                Name = category.Name,
                StaffId = category.StaffId,
                NumericalOrder = category.NumericalOrder
            };
            this._editQuicklyReplyCategoryView.SetData(topCategory);
            this._uiElementCover.ChildContent = this._editQuicklyReplyCategoryView;
            this._uiElementCover.Show();
        }

        /// <summary>
        /// 移除类别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _removeCategory(object sender, RoutedEventArgs e)
        {
            if (this.treeView.SelectedItem == null)
            {
                return;
            }
            if (!(this.treeView.SelectedItem is QuicklyReplyCategoryAndItem category))
            {
                return;
            }
            // The editor is hidden for the duration of the busy cover and shown again only on
            // success; on failure the cover keeps showing result.Message with its animation
            // stopped, and the editor stays hidden.
            this.txtContent.Visibility = Visibility.Hidden;
            this._busyCoverAdapter.ShowLoading();
            var result = _api.RemoveQuicklyReplyCategory(category.Id);
            if (result.Successful)
            {
                // Removing the category from the collection also drops its replies from the tree,
                // because they live in its QuicklyReply list.
                this._categoryCollection.Remove(category);
                this._busyCoverAdapter.IsBusy = false;
                this.txtContent.Visibility = Visibility.Visible;
                this._change = true;
                return;
            }
            this._busyCoverAdapter.Animation = false;
            this._busyCoverAdapter.Text = result.Message;
        }

        /// <summary>
        /// 添加快捷回复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _addQuicklyReply(object sender, RoutedEventArgs e)
        {
            if (this.treeView.SelectedItem == null)
            {
                return;
            }
            // The target category is the selection itself or, for a selected reply, the category
            // whose Id matches the reply's QuicklyReplyCategoryId. Any other selection, or an Id
            // with no match, ends here.
            var category = default(QuicklyReplyCategoryAndItem);
            if (this.treeView.SelectedItem is QuicklyReplyCategoryAndItem selectedCategory)
            {
                category = selectedCategory;
            }
            else if (this.treeView.SelectedItem is QuicklyReplyItem selectedReply)
            {
                category = this._findCategoryAndItemByItem(selectedReply);
            }
            if (category == null)
            {
                return;
            }
            this.txtContent.Visibility = Visibility.Hidden;
            this._busyCoverAdapter.ShowLoading();
            // A blank reply is created on the server first and is then filled in through the
            // detail grid and _saveQuicklyReply. NumericalOrder is the current local time
            // formatted from year to milliseconds and parsed as a 17-digit number, so a reply
            // created later gets a larger value. Seventeen digits stay well inside the range of
            // long.
            var item = new QuicklyReplyItem
            {
                QuicklyReplyCategoryId = category.Id,
                StaffId = QuicklyReplyView._localContextService.Staff.Id,
                Name = "",
                Content = "",
                NumericalOrder = long.Parse(DateTime.Now.ToString("yyyyMMddHHmmssfff")),
            };
            var data = QuicklyReplyView._mapper.Map<QuicklyReplyItemInDto>(item);
            var result = _api.CreateQuicklyReply(data);
            if (result.Successful)
            {
                // The server returns the new Id in NormalResult.Data. It is set before the item is
                // added because later updates, removals and reorders all send item.Id.
                item.Id = result.NormalResult.Data;
                category.QuicklyReply.Add(item);
                // Brings the new reply into view by expanding its category and focusing its tree
                // entry.
                this._selectAndFocusTreeViewItemByItem(item);
                this._busyCoverAdapter.IsBusy = false;
                this.txtContent.Visibility = Visibility.Visible;
                this._change = true;
                return;
            }
            this._busyCoverAdapter.Animation = false;
            this._busyCoverAdapter.Text = result.Message;
        }

        /// <summary>
        /// 移除快捷回复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _removeQuicklyReply(object sender, RoutedEventArgs e)
        {
            if (this.treeView.SelectedItem == null)
            {
                return;
            }
            if (!(this.treeView.SelectedItem is QuicklyReplyItem item))
            {
                return;
            }
            // The parent is looked up before the server call. If none matches, the server removal
            // still happens but no local list is changed.
            var category = this._findCategoryAndItemByItem(item);
            this.txtContent.Visibility = Visibility.Hidden;
            this._busyCoverAdapter.ShowLoading();
            var result = _api.RemoveQuicklyReply(item.Id);
            if (result.Successful)
            {
                if (category != null)
                {
                    _ = category.QuicklyReply.Remove(item);
                }
                this._busyCoverAdapter.IsBusy = false;
                this.txtContent.Visibility = Visibility.Visible;
                this._change = true;
                return;
            }
            this._busyCoverAdapter.Animation = false;
            this._busyCoverAdapter.Text = result.Message;
        }

        /// <summary>
        /// 上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _moveUp(object sender, RoutedEventArgs e)
        {
            if (this.treeView.SelectedItem == null)
            {
                return;
            }
            // Set before any bounds or server check, so even a move that does nothing or fails
            // counts as a change when the window closes.
            this._change = true;
            if (this.treeView.SelectedItem is QuicklyReplyCategoryAndItem)
            {
                var category = this.treeView.SelectedItem as QuicklyReplyCategoryAndItem;
                // Worked example: categories [A, B, C] with C selected give index 2 and exchange
                // B. After success, C is removed, leaving [A, B], and inserted at 1, giving [A, C,
                // B].
                var index = this._categoryCollection.IndexOf(category);
                // 已经是最大的了
                if (index == 0)
                {
                    return;
                }
                var exchange = this._categoryCollection[index - 1];
                // 执行修改
                this._busyCoverAdapter.ShowLoading();
                // The server swaps the ordering of the two categories. The local collection is
                // reordered only after that succeeds, which keeps both in the same order.
                var result = _api.ExchangeQuicklyReplyCategoryOrder(category.Id, exchange.Id);
                if (result.Successful)
                {
                    this._categoryCollection.Remove(category);
                    this._categoryCollection.Insert(index - 1, category);
                    // The moved category is expanded and focused again at its new position.
                    this._selectAndFocusTreeViewItemByCategory(category);
                    this._busyCoverAdapter.IsBusy = false;
                }
                else
                {
                    this._busyCoverAdapter.Animation = false;
                    this._busyCoverAdapter.Text = result.Message;
                }
                return;
            }
            if (this.treeView.SelectedItem is QuicklyReplyItem)
            {
                var item = this.treeView.SelectedItem as QuicklyReplyItem;
                // Replies move only within their own category; the swap partner is the neighbour
                // in the parent's QuicklyReply list.
                var parent = this._findCategoryAndItemByItem(item);
                var list = parent.QuicklyReply;
                var index = list.IndexOf(item);
                // 已经是在最前面
                if (index == 0)
                {
                    return;
                }
                var exchange = list[index - 1];
                // 执行修改
                this._busyCoverAdapter.ShowLoading();
                var result = _api.ExchangeQuicklyReplyOrder(item.Id, exchange.Id);
                if (result.Successful)
                {
                    list.Remove(item);
                    list.Insert(index - 1, item);
                    this._selectAndFocusTreeViewItemByItem(item);
                    this._busyCoverAdapter.IsBusy = false;
                }
                else
                {
                    this._busyCoverAdapter.Animation = false;
                    this._busyCoverAdapter.Text = result.Message;
                }
            }
        }

        /// <summary>
        /// 下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _moveDown(object sender, RoutedEventArgs e)
        {
            if (this.treeView.SelectedItem == null)
            {
                return;
            }
            this._change = true;
            if (this.treeView.SelectedItem is QuicklyReplyCategoryAndItem)
            {
                var category = this.treeView.SelectedItem as QuicklyReplyCategoryAndItem;
                // Worked example: [A, B, C] with A selected gives index 0 and exchangeIndex 1.
                // Removing A leaves [B, C], and inserting at 1 gives [B, A, C], so inserting at
                // index + 1 after the removal moves the item one place down.
                var index = this._categoryCollection.IndexOf(category);
                // 已经是最小的了
                if (index == this._categoryCollection.Count - 1)
                {
                    // The last category cannot move down. With a single category, index 0 equals
                    // Count - 1, so the method returns.
                    return;
                }
                var exchangeIndex = index + 1;
                var exchange = this._categoryCollection[exchangeIndex];
                // 执行修改
                this._busyCoverAdapter.ShowLoading();
                var result = _api.ExchangeQuicklyReplyCategoryOrder(category.Id, exchange.Id);
                if (result.Successful)
                {
                    this._categoryCollection.Remove(category);
                    this._categoryCollection.Insert(exchangeIndex, category);
                    this._selectAndFocusTreeViewItemByCategory(category);
                    this._busyCoverAdapter.IsBusy = false;
                }
                else
                {
                    this._busyCoverAdapter.Animation = false;
                    this._busyCoverAdapter.Text = result.Message;
                }
                return;
            }
            if (this.treeView.SelectedItem is QuicklyReplyItem)
            {
                var item = this.treeView.SelectedItem as QuicklyReplyItem;
                var parent = this._findCategoryAndItemByItem(item);
                var list = parent.QuicklyReply;
                var index = list.IndexOf(item);
                // 已经是最小的了
                if (index == list.Count - 1)
                {
                    return;
                }
                var exchangeIndex = index + 1;
                var exchange = list[exchangeIndex];
                // 执行修改
                this._busyCoverAdapter.ShowLoading();
                var result = _api.ExchangeQuicklyReplyOrder(item.Id, exchange.Id);
                if (result.Successful)
                {
                    list.Remove(item);
                    list.Insert(exchangeIndex, item);
                    this._selectAndFocusTreeViewItemByItem(item);
                    this._busyCoverAdapter.IsBusy = false;
                }
                else
                {
                    this._busyCoverAdapter.Animation = false;
                    this._busyCoverAdapter.Text = result.Message;
                }
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _export(object sender, RoutedEventArgs e)
        {
            // The dialog is created once and kept on the window, so it keeps its settings between
            // exports.
            if (this._saveFileDialog == null)
            {
                this._saveFileDialog = new Forms.SaveFileDialog
                {
                    Filter = "Linkup qrx (*.qrx)|*.qrx",
                };
            }
            // Only an OK result continues; cancelling leaves everything unchanged.
            if (this._saveFileDialog.ShowDialog() != Forms.DialogResult.OK)
            {
                return;
            }
            try
            {
                // Any open, write or serialization error from _write ends up in the message box
                // below; on success the full path written is reported.
                this._write(this._saveFileDialog.FileName);
                MessageBox.Show(ShellLanguage.Current.QuicklyReply_QuicklyReplyView_Exported + this._saveFileDialog.FileName, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _import(object sender, RoutedEventArgs e)
        {
            if (this._openFileDialog == null)
            {
                this._openFileDialog = new Forms.OpenFileDialog
                {
                    Filter = "Linkup qrx (*.qrx)|*.qrx",
                };
            }
            if (this._openFileDialog.ShowDialog() != Forms.DialogResult.OK)
            {
                return;
            }
            // Stays null when reading fails or the file is empty, and either case ends the import
            // before any server call.
            var content = default(List<QuicklyReplyCategoryAndItemForExport>);
            try
            {
                content = this._read(this._openFileDialog.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            if (content == null)
            {
                return;
            }
            this.txtContent.Visibility = Visibility.Hidden;
            this._busyCoverAdapter.ShowLoading();
            // The whole parsed list goes to the server in one call. On success the tree is rebuilt
            // from the server by _loadData, not from the file contents.
            var result = _api.Import(content);
            if (!result.Successful)
            {
                this._busyCoverAdapter.Animation = false;
                this._busyCoverAdapter.Text = result.Message;
                return;
            }
            this._change = true;
            // From here _loadData manages the busy cover and editor visibility, including showing
            // its own error.
            this._loadData();
        }

        /// <summary>
        /// 选择项改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _selectItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // 恢复上一个项
            if (this.quickReplyInfoGrid.DataContext is QuicklyReplyItem item)
            {
                // Leaving a reply discards its unsaved edits: the snapshot taken when it was bound
                // is restored before the grid is unbound.
                item.Snapshot.Revert();
                this.quickReplyInfoGrid.DataContext = null;
            }
            var newProperty = this.treeView.SelectedItem;
            // 清空选择
            if (newProperty == null)
            {
                this.quickReplyInfoGrid.Visibility = Visibility.Hidden;
                return;
            }
            // 类别
            if (newProperty is QuicklyReplyCategoryAndItem)
            {
                // Categories have no detail form; they are edited through the cover dialog.
                this.quickReplyInfoGrid.Visibility = Visibility.Hidden;
                return;
            }
            // 项
            if (newProperty is QuicklyReplyItem newItem)
            {
                // Validation messages left from the previous reply are cleared before the new one
                // is bound.
                this.validationErrorMonitor.Clear();
                // 绑定选中项
                this.quickReplyInfoGrid.DataContext = newProperty;
                this.quickReplyInfoGrid.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 数据上下文改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _contextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // 清除提示
            this.labelMessage.Content = string.Empty;
            // Handles both unbinding (null) and binding a reply. For a newly bound reply, the
            // snapshot taken below is the state that _selectItemChanged reverts to and that
            // _saveQuicklyReply replaces through AcceptChange.
            var item = this.quickReplyInfoGrid.DataContext as QuicklyReplyItem;
            if (item == null)
            {
                // 禁能保存按钮
                this.btnSaveQuicklyReply.IsEnabled = false;
                // On unbinding, the editor is emptied and saving is disabled, so no stale content
                // can be shown or saved.
                this.txtContent.SetContent(string.Empty);
                return;
            }
            // 拍摄快照
            item.Snapshot.Snapshot();
            // 加载内容
            this.txtContent.SetContent(item.Content);
            // 使能保存按钮
            this.btnSaveQuicklyReply.IsEnabled = true;
        }

        /// <summary>
        /// 保存快捷回复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void _saveQuicklyReply(object sender, RoutedEventArgs e)
        {
            // Validation runs first and reads the editor content itself. A reply whose bound
            // fields fail, or whose content exceeds 4000 characters, is not sent.
            if (!await this.Validate())
            {
                return;
            }
            var item = this.quickReplyInfoGrid.DataContext as QuicklyReplyItem;
            if (item == null)
            {
                return;
            }
            // The editor holds the content apart from the bindings, so it is copied onto the item
            // before the item is mapped to the DTO.
            item.Content = await this.txtContent.GetContent();
            this.txtContent.Visibility = Visibility.Hidden;
            this._busyCoverAdapter.ShowLoading();
            var data = QuicklyReplyView._mapper.Map<QuicklyReplyItemInDto>(item);
            var result = _api.UpdateQuicklyReply(data);
            if (result.Successful)
            {
                // Accepting makes the saved values the new snapshot baseline, so switching to
                // another reply afterwards no longer reverts them.
                item.Snapshot.AcceptChange();
                this._busyCoverAdapter.IsBusy = false;
                this.txtContent.Visibility = Visibility.Visible;
                this._change = true;
                // The label shows the saved text plus the current local time; _contextChanged
                // clears it on the next binding change.
                this.labelMessage.Content = ShellLanguage.Current.QuicklyReply_QuicklyReplyView_Saved + " " + DateTime.Now.ToString();
                return;
            }
            this._busyCoverAdapter.Animation = false;
            this._busyCoverAdapter.Text = result.Message;
        }

        /// <summary>
        /// 遮盖显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _coverShowed(object sender, EventArgs e)
        {
            // Raised for every cover use, including the message box and the category editor.
            this.txtContent.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// 遮盖隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _coverHid(object sender, EventArgs e)
        {
            this.txtContent.Visibility = Visibility.Visible;
            // Only the category editor's outcome is applied here; for any other cover content this
            // handler just shows the editor again.
            if (this._uiElementCover.ChildContent == this._editQuicklyReplyCategoryView)
            {
                if (this._uiElementCover.DialogResult)
                {
                    this._change = true;
                    // Edit separates modifying the selected category from adding a new one; for a
                    // modification the confirmed values are copied onto the existing tree entry.
                    if (this._editQuicklyReplyCategoryView.Edit)
                    {
                        // If the selection is no longer a category, the copy is skipped.
                        var category = this.treeView.SelectedItem as QuicklyReplyCategoryAndItem;
                        if (category == null)
                        {
                            return;
                        }
                        var data = this._editQuicklyReplyCategoryView.Data;
                        category.Name = data.Name;
                        category.StaffId = data.StaffId;
                        category.NumericalOrder = data.NumericalOrder;
                        return;
                    }
                    var editedCategory = this._editQuicklyReplyCategoryView.Data;
                    // The new tree entry takes its Id and fields from the editor's Data, is
                    // appended at the end of the list and is then focused.
                    var newCategory = new QuicklyReplyCategoryAndItem
                    {
                        Id = editedCategory.Id,
                        Name = editedCategory.Name,
                        StaffId = editedCategory.StaffId,
                        NumericalOrder = editedCategory.NumericalOrder,
                    };
                    this._categoryCollection.Add(newCategory);
                    this._selectAndFocusTreeViewItemByCategory(newCategory);
                }
                else
                {
                    if (this._editQuicklyReplyCategoryView.Edit)
                    {
                        // Cancelling a modification restores the editor's copy to its snapshot;
                        // the tree entry itself was never changed.
                        this._editQuicklyReplyCategoryView.Data.Snapshot.Revert();
                    }
                }
            }
        }

        /// <summary>
        /// 异步验证
        /// </summary>
        /// <returns></returns>
        public async Task<bool> Validate()
        {
            // UpdateSource pushes pending bound values from the detail grid and gathers their
            // validation errors. The list it returns is cast to List so the content-length error
            // can be appended.
            var ret = ValidateHelper.UpdateSource(this.quickReplyInfoGrid);
            var list = (List<ValidationErrorInfo>)ret.ValidationErrorList;
            var content = await this.txtContent.GetContent();
            // Worked example: content of 4001 characters adds one error formatted with 4001 and
            // returns false; exactly 4000 passes this check.
            if (content.Length > 4000)
            {
                var error = new ValidationErrorInfo(string.Format(ShellLanguage.Current.QuicklyReply_QuicklyReplyView_ContentLengthIncorrect, content.Length));
                list.Add(error);
            }
            // The monitor shows field errors and the length error together.
            this.validationErrorMonitor.ErrorList = list;
            return ret.Success && content.Length <= 4000;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void _loadData()
        {
            // Used for the first load and after an import. It clears and refills the whole tree
            // from the server.
            this.txtContent.Visibility = Visibility.Hidden;
            this._busyCoverAdapter.ShowLoading();
            // 加载
            var args = new GetListDataArgs { };
            // Asks for page 1, with a page size of 100, of the categories belonging to the staff
            // member held by the local context service.
            args.Parameters.Add("StaffId", QuicklyReplyView._localContextService.Staff.Id);
            args.PagingInfo.CurrentPage = 1;
            args.PagingInfo.PageSize = 100;
            var result = _api.GetQuicklyReplyCategoryAndItemList(args);
            if (!result.Successful)
            {
                this._busyCoverAdapter.Animation = false;
                this._busyCoverAdapter.Text = result.Message;
                return;
            }
            // 添加数据
            this._categoryCollection.Clear();
            // Server DTOs are mapped into tree models. The old collection is cleared only after a
            // successful response, so a failed reload keeps the previous tree.
            var temp = QuicklyReplyView._mapper.Map<List<QuicklyReplyCategoryAndItem>>(result.NormalResult.Data.Data);
            this._categoryCollection.AddRange(temp);
            // 展开
            this._expandAllBool();
            // 完成
            this._busyCoverAdapter.IsBusy = false;
            this.txtContent.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 寻找快捷回复项的父项
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private QuicklyReplyCategoryAndItem _findCategoryAndItemByItem(QuicklyReplyItem item)
        {
            // Matches by category Id, not by reference, and returns the first match, or null when
            // the reply's category is not in the tree.
            var result = this._categoryCollection.Where(x => x.Id == item.QuicklyReplyCategoryId).ToList();
            if (result.Count == 0)
            {
                return null;
            }
            return result[0];
        }

        /// <summary>
        /// 通过类别选择和聚焦类别
        /// </summary>
        /// <param name="category"></param>
        private void _selectAndFocusTreeViewItemByCategory(QuicklyReplyCategoryAndItem category)
        {
            // Compares by reference. A container that has not been generated yet comes back null,
            // and the method then does nothing.
            foreach (var item in this.treeView.Items)
            {
                if (item == category)
                {
                    var treeViewItem = this.treeView.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                    if (treeViewItem == null)
                    {
                        return;
                    }
                    // Expanding shows the category's replies; focusing the container is how the
                    // tree's selection is moved to it.
                    treeViewItem.IsExpanded = true;
                    _ = treeViewItem.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// 通过项选择和聚焦项
        /// </summary>
        /// <param name="item"></param>
        private void _selectAndFocusTreeViewItemByItem(QuicklyReplyItem item)
        {
            // Every top-level tree item is a QuicklyReplyCategoryAndItem because the tree's
            // ItemsSource is _categoryCollection, so the cast in the loop holds.
            foreach (QuicklyReplyCategoryAndItem category in this.treeView.Items)
            {
                if (category.Id != item.QuicklyReplyCategoryId)
                {
                    continue;
                }
                var parent = this.treeView.ItemContainerGenerator.ContainerFromItem(category) as TreeViewItem;
                if (parent == null)
                {
                    return;
                }
                // The parent is expanded before its children are searched; a child whose container
                // does not exist yet is left unfocused through the null check.
                parent.IsExpanded = true;
                foreach (var childItem in parent.Items)
                {
                    // Reference comparison, so only the very reply object passed in gets focused.
                    if (childItem == item)
                    {
                        var treeViewItem = parent.ItemContainerGenerator.ContainerFromItem(childItem) as TreeViewItem;
                        if (treeViewItem == null)
                        {
                            break;
                        }
                        _ = treeViewItem.Focus();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 写入
        /// </summary>
        /// <param name="path"></param>
        private void _write(string path)
        {
            // The export file is the JSON of the tree mapped to the export type, so it reflects
            // the local collection as last loaded or edited.
            var content = QuicklyReplyView._mapper.Map<List<QuicklyReplyCategoryAndItemForExport>>(this._categoryCollection);
            StreamWriter writer = null;
            try
            {
                // A StreamWriter opened on a path this way overwrites any existing file.
                writer = new StreamWriter(path);
                // 序列化对象并且写入文件
                writer.Write(JsonConvert.SerializeObject(content));
                writer.Flush();
                writer.Close();
                writer.Dispose();
                // Nulling the writer after closing it stops the finally block from closing it
                // again; that block closes it only when writing threw.
                writer = null;
            }
            catch (Exception ex)
            {
                // Errors go back to _export, which shows them in a message box.
                throw ex;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                    writer.Dispose();
                }
            }
        }

        /// <summary>
        /// 读取
        /// </summary>
        /// <param name="path"></param>
        private List<QuicklyReplyCategoryAndItemForExport> _read(string path)
        {
            StreamReader reader = null;
            var info = default(string);
            try
            {
                // 读取文件
                reader = new StreamReader(path);
                // The whole file is read into memory as one string.
                info = reader.ReadToEnd();
                reader.Close();
                reader.Dispose();
                reader = null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }
            // An empty file yields null, which _import treats as nothing to import and shows no
            // message.
            if (string.IsNullOrEmpty(info))
            {
                return null;
            }
            // 反序列化对象
            try
            {
                return JsonConvert.DeserializeObject<List<QuicklyReplyCategoryAndItemForExport>>(info);
            }
            catch (Exception ex)
            {
                // Parse failures are rethrown with the localized file-format message and the JSON
                // error as inner exception, so _import shows that message.
                throw new Exception(ShellLanguage.Current.QuicklyReply_QuicklyReplyView_FileFormatIncorrect, ex);
            }
        }

        /// <summary>
        /// 展开所有
        /// </summary>
        private void _expandAllBool()
        {
            // Only top-level category containers are touched; ones not yet generated return null
            // from ContainerFromItem and are skipped.
            foreach (var item in this.treeView.Items)
            {
                var tree = this.treeView.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                if (tree != null)
                {
                    tree.IsExpanded = true;
                }
            }
        }

        /// <summary>
        /// 折叠所有
        /// </summary>
        private void _collapseAllBool()
        {
            // Mirror of _expandAllBool: collapses each category container that has been generated.
            foreach (var item in this.treeView.Items)
            {
                var tree = this.treeView.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                if (tree != null)
                {
                    tree.IsExpanded = false;
                }
            }
        }
    }
}
