/*
 * Provides a WPF window for editing robot configuration on the server: general settings, external
 * API settings, and a tree of robot items for each language that can be added, removed, reordered,
 * edited and saved. Settings are loaded once the window has loaded. Changing the selected language
 * reloads the tree into robotItemList, and each node's Parent link is rebuilt so that remove, move
 * and select code can find the node's sibling list. robotItemGrid's DataContext is the item being
 * edited: a snapshot is taken when it is bound, reverted when another node is selected, and
 * accepted after a successful save. Each server call is synchronous and shows busyCoverAdapter;
 * success hides it, and failure leaves it showing the server message without animation.
 */
using AutoMapper;
using Prism.Events;
using Prism.Ioc;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Languages;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Modules.Robot
{
    public partial class RobotItemSettingsView : Window
    {
        /// <summary>
        /// These services are read once, when the type is first used, so every instance of this
        /// window shares them.
        /// </summary>
        private static readonly IContainerExtension Container = ServiceUnity.Container;
        private static readonly IEventAggregator EventAggregator = ServiceUnity.EventAggregator;
        private static readonly LocalContextService LocalContextService = ServiceUnity.LocalContextService;
        private static readonly RobotApi RobotApi = ApiUnity.Instance.Robot;
        private static readonly IMapper Mapper = ServiceUnity.Mapper;

        /// <summary>
        /// Both covers sit over rootGrid. busyCoverAdapter shows progress or an error text, and
        /// uiElementCover hosts coverMessageBoxView for prompts and confirmations.
        /// </summary>
        private BusyCoverAdapter busyCoverAdapter;
        private UIElementCover uiElementCover;
        private CoverMessageBoxView coverMessageBoxView;

        /// <summary>
        /// Set as gridSettings' DataContext, so edits in that grid are written into this object,
        /// and UpdateSettings maps this same object back to a DTO.
        /// </summary>
        private RobotSettings robotSettings;
        private RobotExternalApiSettings robotExternalApiSettings;


        /// <summary>
        /// Holds only the root level of the tree; deeper nodes live in each item's Children, so
        /// this is a node's sibling list only when its Parent is null.
        /// </summary>
        private ObservableCollection<RobotItemAndChildren> robotItemList = new ObservableCollection<RobotItemAndChildren>();

        /// <summary>
        /// Built once per window; the first entry is selected in the constructor, which triggers
        /// the first tree load.
        /// </summary>
        private List<LanguageSelectedItem> languageSelectedItemList = LanguagesSettingsHelper.Instance.GetLanguageSelectedItemList();

        /// <summary>
        /// Last state that was not minimized; ShowInstance reapplies it, so a window that was
        /// minimized comes back maximized or normal, as it was before.
        /// </summary>
        private WindowState localWindowState = WindowState.Maximized;


        /// <summary>
        /// The one window that ShowInstance reuses while it is still loaded.
        /// </summary>
        private static RobotItemSettingsView instance;

        public RobotItemSettingsView()
        {
            this.InitializeComponent();
            PersonalitySettings.Set(this);
            // Read after PersonalitySettings.Set has been applied to this window.
            localWindowState = this.WindowState;

            // Stays hidden until a tree node is selected in treeView_SelectedItemChanged.
            robotItemGrid.Visibility = Visibility.Collapsed;

            busyCoverAdapter = new BusyCoverAdapter(rootGrid);
            uiElementCover = new UIElementCover(rootGrid);
            coverMessageBoxView = new CoverMessageBoxView(uiElementCover);
            // txtContent is hidden while any cover is shown and made visible again when the cover
            // hides.
            uiElementCover.Showed += UiElementCover_Showed;
            uiElementCover.Hid += UiElementCover_Hid;

            treeView.ItemsSource = robotItemList;

            BindingHelper.Binding<EnumRobotMode>(comboBoxRobotMode, CommonLanguage.Current.ResourceManager);

            comboBoxLanguages.ItemsSource = languageSelectedItemList;
            // Setting SelectedIndex raises SelectionChanged, which is the only path to
            // LoadRobotItemTree; with an empty list nothing is selected and no tree is requested.
            if (languageSelectedItemList.Count > 0)
            {
                comboBoxLanguages.SelectedIndex = 0;
            }
        }

        private void View_Loaded(object sender, RoutedEventArgs e)
        {
            PersonalitySettings.SetPostion(this);
            ServiceUnity.EnvironmentService.ShellView.SetOwner(this);

            // Both loads run one after the other on the UI thread, each reusing the same busy
            // cover.
            LoadSettings();

            LoadExternalApiSettings();
        }

        private void View_Closing(object sender, CancelEventArgs e)
        {
            PersonalitySettings.Store(this);
        }

        private void View_Closed(object sender, EventArgs e)
        {
            // Once closed, the window's IsLoaded is false, so the next ShowInstance resolves a
            // fresh window instead of reusing this one.
            txtContent.Dispose();
        }

        private void View_StateChanged(object sender, EventArgs e)
        {
            // Minimizing is ignored, so localWindowState keeps the state to restore to.
            if (this.WindowState != WindowState.Minimized)
            {
                localWindowState = this.WindowState;
            }
        }

        private void UiElementCover_Showed(object sender, EventArgs e)
        {
            txtContent.Visibility = Visibility.Collapsed;
        }

        private void UiElementCover_Hid(object sender, EventArgs e)
        {
            txtContent.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 管理入口
        /// </summary>
        public static void ShowInstance()
        {
            // A new window is resolved from the container when none exists yet or when the last
            // one has been closed; otherwise the open window is brought forward.
            if(instance == null || (instance != null && !instance.IsLoaded))
            {
                instance = Container.Resolve<RobotItemSettingsView>();
            }
            instance.Show();
            // Restores the remembered state, so a window that was minimized is shown again instead
            // of staying minimized.
            instance.WindowState = instance.localWindowState;
            instance.Activate();
        }

        private void LoadSettings()
        {
            // On failure robotSettings and gridSettings' DataContext keep their earlier values,
            // and the cover keeps showing the server's message.
            busyCoverAdapter.ShowLoading();

            var result = RobotApi.GetSettings();
            if (!result.Successful)
            {
                busyCoverAdapter.Animation = false;
                busyCoverAdapter.Text = result.Message;
                return;
            }

            robotSettings = Mapper.Map<RobotSettings>(result.NormalResult.Data);

            gridSettings.DataContext = robotSettings;

            busyCoverAdapter.IsBusy = false;
        }

        private void UpdateSettings()
        {
            busyCoverAdapter.ShowLoading();

            // Maps whatever the bound grid has written into robotSettings; nothing is sent unless
            // LoadSettings has set that object.
            var inDto = Mapper.Map<Server.Models.Dto.RobotSettingsInDto>(robotSettings);
            var result = RobotApi.UpdateSettings(inDto);
            if (!result.Successful)
            {
                busyCoverAdapter.Animation = false;
                busyCoverAdapter.Text = result.Message;
                return;
            }

            busyCoverAdapter.IsBusy = false;

            // The notice is shown only after the cover has been cleared, and only on success.
            MessageBox.Show(ShellLanguage.Current.Robot_RobotItemSettingsView_Upated, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private void LoadExternalApiSettings()
        {
            busyCoverAdapter.ShowLoading();

            var result = RobotApi.GetExternalApiSettings();
            if (!result.Successful)
            {
                busyCoverAdapter.Animation = false;
                busyCoverAdapter.Text = result.Message;
                return;
            }

            // Same pattern as LoadSettings, for the external API grid.
            robotExternalApiSettings = Mapper.Map<RobotExternalApiSettings>(result.NormalResult.Data);

            gridExternalApiSettings.DataContext = robotExternalApiSettings;

            busyCoverAdapter.IsBusy = false;
        }

        private void UpdateExternalApiSettings()
        {
            busyCoverAdapter.ShowLoading();

            var inDto = Mapper.Map<Server.Models.Dto.RobotExternalApiSettingsInDto>(robotExternalApiSettings);
            var result = RobotApi.UpdateExternalApiSettings(inDto);
            if (!result.Successful)
            {
                busyCoverAdapter.Animation = false;
                busyCoverAdapter.Text = result.Message;
                return;
            }

            busyCoverAdapter.IsBusy = false;

            MessageBox.Show(ShellLanguage.Current.Robot_RobotItemSettingsView_Upated, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private void comboBoxLanguages_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A language change discards the current nodes and loads that language's tree.
            LoadRobotItemTree();
        }

        private void BtnExpandAll_Click(object sender, RoutedEventArgs e)
        {
            ExpandAll();
        }

        private void BtnCollapseAll_Click(object sender, RoutedEventArgs e)
        {
            CollapseAll();
        }

        private void BtnAddRootRobot_Click(object sender, RoutedEventArgs e)
        {
            txtContent.Visibility = Visibility.Collapsed;
            busyCoverAdapter.ShowLoading();

            var robotItemAndChildren = new RobotItemAndChildren();
            var languageSelectedItem = comboBoxLanguages.SelectedValue as LanguageSelectedItem;
            if (languageSelectedItem == null)
            {
                return;
            }
            robotItemAndChildren.Language = languageSelectedItem.Language;
            robotItemAndChildren.Title = ShellLanguage.Current.Robot_RobotItemSettingsView_NewItem;
            // The format yields an 18-digit number (4 year, 2 each for month, day, hour, minute
            // and second, then 4 fractional digits), which fits under long.MaxValue (19 digits),
            // and a later click gives a larger value.
            robotItemAndChildren.NumericalOrder = long.Parse(DateTime.Now.ToString("yyyyMMddHHmmssffff"));

            // The new item has no Id yet; the server's reply supplies it.
            var inDto = Mapper.Map<Server.Models.Dto.RobotItemInDto>(robotItemAndChildren);
            var result = RobotApi.CreateRobotItem(inDto);
            if (result.Successful)
            {
                // The Id is stored before the node enters the tree, because remove, move and save
                // all address the server by Id.
                robotItemAndChildren.Id = result.NormalResult.Data;
                robotItemList.Add(robotItemAndChildren);
                // A root node has a null ParentId, so SelectRobotAndExpandedParent takes its
                // root-level branch.
                SelectRobotAndExpandedParent(robotItemAndChildren);

                busyCoverAdapter.IsBusy = false;
                txtContent.Visibility = Visibility.Visible;
            }
            else
            {
                busyCoverAdapter.Animation = false;
                busyCoverAdapter.Text = result.Message;
            }

        }

        private void BtnAddRobot_Click(object sender, RoutedEventArgs e)
        {
            var robotItemAndChildren = this.treeView.SelectedItem;

            // Adding a child needs a selected parent; without one, an OK prompt is shown on the
            // cover and nothing is sent.
            if (robotItemAndChildren == null)
            {
                coverMessageBoxView.Image = MessageBoxImage.Asterisk;
                coverMessageBoxView.Text = ShellLanguage.Current.Robot_RobotItemSettingsView_NeedItem;
                coverMessageBoxView.Button = MessageBoxButton.OK;
                uiElementCover.ChildContent = coverMessageBoxView;
                uiElementCover.Show();
                return;
            }

            // A direct cast is enough here, since every collection behind the tree holds
            // RobotItemAndChildren.
            var parentRobotItemAndChildren = (RobotItemAndChildren)robotItemAndChildren;

            txtContent.Visibility = Visibility.Collapsed;
            busyCoverAdapter.ShowLoading();

            var childRobotItemAndChildren = new RobotItemAndChildren();
            var languageSelectedItem = comboBoxLanguages.SelectedValue as LanguageSelectedItem;
            if (languageSelectedItem == null)
            {
                return;
            }
            childRobotItemAndChildren.Language = languageSelectedItem.Language;
            // Parent is the local link used to walk the tree and find sibling lists, while
            // ParentId is what the DTO carries to the server.
            childRobotItemAndChildren.Parent = parentRobotItemAndChildren;
            childRobotItemAndChildren.ParentId = parentRobotItemAndChildren.Id;
            childRobotItemAndChildren.Title = ShellLanguage.Current.Robot_RobotItemSettingsView_NewItem;
            childRobotItemAndChildren.NumericalOrder = long.Parse(DateTime.Now.ToString("yyyyMMddHHmmssffff"));

            var inDto = Mapper.Map<Server.Models.Dto.RobotItemInDto>(childRobotItemAndChildren);
            var result = RobotApi.CreateRobotItem(inDto);
            if (result.Successful)
            {
                childRobotItemAndChildren.Id = result.NormalResult.Data;
                // The child is appended at the end of its parent's Children, after the server has
                // returned its Id.
                parentRobotItemAndChildren.Children.Add(childRobotItemAndChildren);
                SelectRobotAndExpandedParent(childRobotItemAndChildren);

                busyCoverAdapter.IsBusy = false;
                txtContent.Visibility = Visibility.Visible;
            }
            else
            {
                busyCoverAdapter.Animation = false;
                busyCoverAdapter.Text = result.Message;
            }
        }

        private void BtnRemoveRobot_Click(object sender, RoutedEventArgs e)
        {
            var robotItemAndChildren = this.treeView.SelectedItem;

            if (robotItemAndChildren == null)
            {
                return;
            }

            var robotItemAndChildrenx = robotItemAndChildren as RobotItemAndChildren;

            if (robotItemAndChildrenx == null)
            {
                return;
            }

            // Removal waits for a Yes/No answer; the callback below runs when the user answers,
            // and any answer other than Yes leaves everything unchanged.
            coverMessageBoxView.Image = MessageBoxImage.Exclamation;
            coverMessageBoxView.Text = ShellLanguage.Current.Robot_RobotItemSettingsView_RemoveConfirm;
            coverMessageBoxView.Button = MessageBoxButton.YesNo;
            coverMessageBoxView.Callback = messageBoxResult =>
            {
                if (messageBoxResult != MessageBoxResult.Yes)
                {
                    return;
                }
                txtContent.Visibility = Visibility.Collapsed;
                busyCoverAdapter.ShowLoading();

                // Only this node is removed from its sibling list; its descendants leave the view
                // along with it.
                var result = RobotApi.RemoveRobotItem(robotItemAndChildrenx.Id);
                if (result.Successful)
                {
                    // A null Parent marks a root node, whose sibling list is robotItemList.
                    if (robotItemAndChildrenx.Parent != null)
                    {
                        robotItemAndChildrenx.Parent.Children.Remove(robotItemAndChildrenx);
                    }
                    else
                    {
                        robotItemList.Remove(robotItemAndChildrenx);
                    }
                    busyCoverAdapter.IsBusy = false;
                    txtContent.Visibility = Visibility.Visible;
                }
                else
                {
                    busyCoverAdapter.Animation = false;
                    busyCoverAdapter.Text = result.Message;
                }

            };

            uiElementCover.ChildContent = coverMessageBoxView;
            uiElementCover.Show();
        }

        private void BtnMoveUp_Click(object sender, RoutedEventArgs e)
        {
            var robotItemAndChildren = this.treeView.SelectedItem;

            if (robotItemAndChildren == null)
            {
                return;
            }

            var robotItemAndChildrenx = robotItemAndChildren as RobotItemAndChildren;

            if (robotItemAndChildrenx == null)
            {
                return;
            }

            ObservableCollection<RobotItemAndChildren> robotItemAndChildrenList;

            // Picks the list that holds the node and its siblings, so that moves happen only
            // within one level.
            if (robotItemAndChildrenx.Parent == null)
            {
                robotItemAndChildrenList = robotItemList;
            }
            else
            {
                robotItemAndChildrenList = robotItemAndChildrenx.Parent.Children;
            }
            var index = robotItemAndChildrenList.IndexOf(robotItemAndChildrenx);
            // The first sibling cannot move up, so nothing is sent.
            if (index == 0)
            {
                return;
            }
            var newRobotItemAndChildrenx = robotItemAndChildrenList[index - 1];

            busyCoverAdapter.ShowLoading();

            // The server swaps the two items' order; the local swap below mirrors it only once the
            // server has agreed.
            var result = RobotApi.ExchangeOrder(robotItemAndChildrenx.Id, newRobotItemAndChildrenx.Id);
            if (result.Successful)
            {
                // Example: A (order 10) at index 0 and B (order 20) at index 1; moving B up leaves
                // B with 10 and A with 20.
                var tempNumericalOrder = newRobotItemAndChildrenx.NumericalOrder;
                newRobotItemAndChildrenx.NumericalOrder = robotItemAndChildrenx.NumericalOrder;
                robotItemAndChildrenx.NumericalOrder = tempNumericalOrder;

                // Snapshots are retaken on both items before the node is removed from the list. If
                // removing the selected node changes the selection and runs
                // treeView_SelectedItemChanged, its Revert then keeps the swapped values instead
                // of restoring the old ones.
                robotItemAndChildrenx.Snapshot.Snapshot();
                newRobotItemAndChildrenx.Snapshot.Snapshot();

                robotItemAndChildrenList.Remove(robotItemAndChildrenx);
                // After the removal, the slots before the old index are unchanged, so inserting at
                // index - 1 takes the neighbour's slot and pushes the neighbour down by one.
                robotItemAndChildrenList.Insert(index - 1, robotItemAndChildrenx);
                SelectRobotAndExpandedParent(robotItemAndChildrenx);

                busyCoverAdapter.IsBusy = false;
            }
            else
            {
                busyCoverAdapter.Animation = false;
                busyCoverAdapter.Text = result.Message;
            }
        }

        private void BtnMoveDown_Click(object sender, RoutedEventArgs e)
        {
            var robotItemAndChildren = this.treeView.SelectedItem;

            if (robotItemAndChildren == null)
            {
                return;
            }

            var robotItemAndChildrenx = robotItemAndChildren as RobotItemAndChildren;

            if (robotItemAndChildrenx == null)
            {
                return;
            }

            ObservableCollection<RobotItemAndChildren> robotItemAndChildrenList;

            if (robotItemAndChildrenx.Parent == null)
            {
                robotItemAndChildrenList = robotItemList;
            }
            else
            {
                robotItemAndChildrenList = robotItemAndChildrenx.Parent.Children;
            }
            var index = robotItemAndChildrenList.IndexOf(robotItemAndChildrenx);
            // The last sibling cannot move down, so nothing is sent.
            if (index == robotItemAndChildrenList.Count - 1)
            {
                return;
            }
            var newIndex = index + 1;
            var newRobotItemAndChildrenx = robotItemAndChildrenList[newIndex];

            busyCoverAdapter.ShowLoading();

            var result = RobotApi.ExchangeOrder(robotItemAndChildrenx.Id, newRobotItemAndChildrenx.Id);
            if (result.Successful)
            {
                var tempNumericalOrder = newRobotItemAndChildrenx.NumericalOrder;
                newRobotItemAndChildrenx.NumericalOrder = robotItemAndChildrenx.NumericalOrder;
                robotItemAndChildrenx.NumericalOrder = tempNumericalOrder;

                robotItemAndChildrenx.Snapshot.Snapshot();
                newRobotItemAndChildrenx.Snapshot.Snapshot();

                robotItemAndChildrenList.Remove(robotItemAndChildrenx);
                // Example: [A, B, C] with A moved down: the removal gives [B, C], and inserting at
                // 1 gives [B, A, C], because B shifted into the old index.
                robotItemAndChildrenList.Insert(newIndex, robotItemAndChildrenx);
                SelectRobotAndExpandedParent(robotItemAndChildrenx);

                busyCoverAdapter.IsBusy = false;
            }
            else
            {
                busyCoverAdapter.Animation = false;
                busyCoverAdapter.Text = result.Message;
            }
        }

        private async void BtnSaveRobot_Click(object sender, RoutedEventArgs e)
        {
            // Validation runs first; on failure its errors are shown in validationErrorMonitor and
            // nothing is sent.
            var result = await this.Validate();
            if (!result)
            {
                return;
            }

            var robotItemAndChildren = robotItemGrid.DataContext as RobotItemAndChildren;

            if (robotItemAndChildren == null)
            {
                return;
            }

            // The editor's text is read asynchronously and written into the item before mapping,
            // so the DTO carries the current content.
            robotItemAndChildren.Content = await txtContent.GetContent();

            txtContent.Visibility = Visibility.Collapsed;
            busyCoverAdapter.ShowLoading();
            var inDto = Mapper.Map<Server.Models.Dto.RobotItemInDto>(robotItemAndChildren);
            var updateResult = RobotApi.UpdateRobotItem(inDto);
            if (updateResult.Successful)
            {
                // The change is accepted only after the server agrees; on failure the edits stay
                // pending, and a later selection change reverts them.
                robotItemAndChildren.Snapshot.AcceptChange();

                busyCoverAdapter.IsBusy = false;
                txtContent.Visibility = Visibility.Visible;
                // The label is cleared again whenever robotItemGrid's DataContext changes.
                labelMessage.Content = ShellLanguage.Current.Robot_RobotItemSettingsView_Saved + " " + DateTime.Now.ToString();
            }
            else
            {
                busyCoverAdapter.Animation = false;
                busyCoverAdapter.Text = updateResult.Message;
            }

        }

        private void BtnUpdateSettings_Click(object sender, RoutedEventArgs e)
        {
            UpdateSettings();
        }

        private void BtnUpdateExternalApiSettings_Click(object sender, RoutedEventArgs e)
        {
            UpdateExternalApiSettings();
        }

        private void treeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Unsaved edits on the item being left are reverted before it is unbound. Setting
            // DataContext to null also raises DataContextChanged, which empties the editor and
            // disables saving.
            var originRobotItemGridDataContext = robotItemGrid.DataContext as RobotItemAndChildren;
            if (originRobotItemGridDataContext != null)
            {
                originRobotItemGridDataContext.Snapshot.Revert();
                robotItemGrid.DataContext = null;
            }
            var newRobotItemGridDataContext = treeView.SelectedItem;
            if (newRobotItemGridDataContext == null)
            {
                robotItemGrid.Visibility = Visibility.Collapsed;
                return;
            }
            // Clears errors left by the previous item before the new one is bound.
            validationErrorMonitor.Clear();
            robotItemGrid.DataContext = newRobotItemGridDataContext;
            robotItemGrid.Visibility = Visibility.Visible;
        }

        private void robotItemGrid_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            labelMessage.Content = string.Empty;

            var robotItemAndChildren = robotItemGrid.DataContext as RobotItemAndChildren;
            if (robotItemAndChildren == null)
            {
                btnSaveRobot.IsEnabled = false;
                txtContent.SetContent(string.Empty);
                return;
            }
            // The snapshot is taken each time an item is bound, so a later Revert goes back to the
            // values it had when it was selected.
            robotItemAndChildren.Snapshot.Snapshot();

            txtContent.SetContent(robotItemAndChildren.Content);

            btnSaveRobot.IsEnabled = true;
        }

        /// <summary>
        /// 加载机器人配置项树
        /// </summary>
        private void LoadRobotItemTree()
        {
            if(comboBoxLanguages.SelectedValue == null)
            {
                return;
            }
            txtContent.Visibility = Visibility.Collapsed;
            busyCoverAdapter.ShowLoading();

            var getRobotItemTreeArgs = new ApiContract.GetRobotItemTreeArgs();
            var languageSelectedItem = comboBoxLanguages.SelectedValue as LanguageSelectedItem;
            if (languageSelectedItem == null)
            {
                return;
            }
            getRobotItemTreeArgs.Language = languageSelectedItem.Language;

            var result = RobotApi.GetRobotItemTree(getRobotItemTreeArgs);
            if (!result.Successful)
            {
                busyCoverAdapter.Animation = false;
                busyCoverAdapter.Text = result.Message;
                return;
            }
            // The current tree is cleared only after the server call succeeds, so a failed load
            // keeps the old nodes.
            robotItemList.Clear();
            var list = Mapper.Map<List<RobotItemAndChildren>>(result.NormalResult.Data);

            foreach (var robotItemAndChildren in list)
            {
                // Sets Parent on every descendant, so the Parent-based remove, move and select
                // code works for loaded nodes.
                Map(robotItemAndChildren);
            }
            robotItemList.AddRange(list);
            // Only root containers that have already been generated get expanded;
            // ContainerFromItem returns null for the rest.
            foreach (var item in treeView.Items)
            {
                var container = treeView.ItemContainerGenerator.ContainerFromItem(item);
                if (container != null)
                {
                    (container as TreeViewItem).IsExpanded = true;
                }
            }

            busyCoverAdapter.IsBusy = false;
            txtContent.Visibility = Visibility.Visible;
        }

        private void Map(RobotItemAndChildren o)
        {
            // Depth-first recursion; leaves stop it, and the Parent of the node it starts from is
            // left untouched.
            if (o.Children != null && o.Children.Count > 0)
            {
                foreach (var item in o.Children)
                {
                    item.Parent = o;
                    Map(item);
                }
            }
        }

        /// <summary>
        /// 选中新创建的机器人配置项并展开所有父项
        /// </summary>
        private void SelectRobotAndExpandedParent(RobotItemAndChildren o)
        {
            // A non-null ParentId means a nested node, whose containers must be found level by
            // level from the root.
            if (o.ParentId != null)
            {
                var data = new List<RobotItemAndChildren>();
                data.Add(o);
                if (o.ParentId != null)
                {
                    // Collects the node and then each ancestor up to the root, giving an order
                    // from the node upward.
                    GetParentIdNodes(data, o.Parent);
                }
                // Example: C under B under A gives [C, B, A], which becomes [A, B, C]. A's
                // container comes from treeView, B's from A's generator, and C's from B's.
                data.Reverse();
                var childrenContainer = this.treeView.ItemContainerGenerator;
                TreeViewItem treeViewItem = null;
                foreach (var item in data)
                {
                    if (childrenContainer == null)
                    {
                        break;
                    }
                    treeViewItem = childrenContainer.ContainerFromItem(item) as TreeViewItem;
                    if (treeViewItem != null)
                    {
                        // Each level is expanded before its own generator is used to look up the
                        // next level's container.
                        treeViewItem.IsExpanded = true;
                        childrenContainer = treeViewItem.ItemContainerGenerator;
                    }
                }
                if (treeViewItem != null)
                {
                    // Focusing a TreeViewItem also selects it in WPF, which binds the node to the
                    // edit grid.
                    treeViewItem.Focus();
                }
            }
            else
            {
                foreach (var item in this.treeView.Items)
                {
                    // Root nodes are matched by reference in the tree's items.
                    if (item == o)
                    {
                        var container = this.treeView.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                        if (container != null)
                        {
                            container.IsExpanded = true;
                            container.Focus();
                        }
                        break;
                    }
                }
            }
        }

        private void GetParentIdNodes(List<RobotItemAndChildren> o, RobotItemAndChildren robotItemAndChildren)
        {
            // Adds the given node and then climbs through Parent until it reaches a node whose
            // ParentId is null; that root is added too. This relies on Parent being set whenever
            // ParentId is.
            o.Add(robotItemAndChildren);
            if (robotItemAndChildren.ParentId != null)
            {
                GetParentIdNodes(o, robotItemAndChildren.Parent);
            }
        }

        /// <summary>
        /// 校验
        /// </summary>
        public async Task<bool> Validate()
        {
            // Pushes the grid's bindings to their sources and collects their validation errors.
            var result = ValidateHelper.UpdateSource(robotItemGrid);
            var errorList = result.ValidationErrorList;
            var content = await txtContent.GetContent();
            // The content limit is 4000 characters: 4000 passes and 4001 fails, and the message
            // includes the actual length.
            if (content.Length > 4000)
            {
                var errorInfo = new ValidationErrorInfo(string.Format(ShellLanguage.Current.Robot_RobotItemSettingsView_ContentLengthIncorrect, content.Length));
                errorList.Add(errorInfo);
            }
            validationErrorMonitor.ErrorList = errorList;
            // Returns true only when both the binding validation and the content length check
            // pass.
            return result.Success && content.Length <= 4000;
        }

        private void ExpandAll()
        {
            foreach (var item in treeView.Items)
            {
                var container = treeView.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                // ExpandSubtree expands each root container and every node below it.
                container.ExpandSubtree();
            }
        }

        private void CollapseAll()
        {
            foreach (var item in treeView.Items)
            {
                var container = treeView.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                CollapseLevel(container);
            }
        }

        private void CollapseLevel(TreeViewItem treeViewItem)
        {
            treeViewItem.IsExpanded = false;
            foreach (var item in treeViewItem.Items)
            {
                var container = treeViewItem.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                // Only containers that are already generated and have children are visited;
                // ungenerated branches are skipped.
                if (container != null && container.HasItems)
                {
                    CollapseLevel(container);
                }
            }
        }
    }
}
