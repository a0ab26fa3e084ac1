/*
 * Shows the current staff member's quick-reply categories and items in a tree inside the workspace
 * region. The tree is bound once to the shared categories collection. The list is fetched on the
 * first Loaded event, when the refresh button is clicked, and whenever a QuicklyReplyUpdated event
 * arrives on the UI thread; each fetch clears and refills that collection, then expands the
 * top-level nodes. Double-clicking an item publishes it through QuicklyReplyPushEvent, while
 * double-clicking a category does nothing.
 */
using AutoMapper;
using Prism.Events;
using Prism.Regions;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Modules.QuicklyReply
{
    /// <summary>
    /// QuicklyReplyPortalView.xaml 的交互逻辑
    /// </summary>
    public partial class QuicklyReplyPortalView : UserControl, IView
    {
        /// <summary>
        /// These static services are resolved once, when the type is first used, and every instance
        /// of this view shares them.
        /// </summary>
        private readonly static IRegionManager regionManager = ServiceUnity.RegionManager;
        private readonly static IEventAggregator eventAggregator = ServiceUnity.EventAggregator;
        private readonly static LocalContextService localContextService = ServiceUnity.LocalContextService;
        private readonly static QuicklyReplyApi quicklyReplyApi = ApiUnity.Instance.QuicklyReply;
        private readonly static IMapper mapper = ServiceUnity.Mapper;
        private readonly static IQuickReplyModuleService quickReplyModuleService = ServiceUnity.QuickReplyModuleService;

        private Controls.BusyCoverAdapter busyCoverAdapter;
        private bool loaded;

        /// <summary>
        /// LoadData clears and refills this same instance, so the tree's ItemsSource binding never
        /// needs to be reset.
        /// </summary>
        private ObservableCollection<QuicklyReplyCategoryAndItem> categories = new ObservableCollection<QuicklyReplyCategoryAndItem>();
        private ViewSetting viewSetting = new ViewSetting()
        {
            ScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Disabled,
        };

        public string Caption => ShellLanguage.Current.QuicklyReply_QuicklyReplyPortalView_Title;

        public ViewSetting Setting => viewSetting;

        public QuicklyReplyPortalView()
        {
            InitializeComponent();
            // The cover sits over rootGrid; LoadData shows it and hides it only after a successful
            // fetch.
            busyCoverAdapter = new Melverix.Linkup.Client.Controls.BusyCoverAdapter(rootGrid);

            treeView.ItemsSource = categories;

            // Because the subscription is made here, an update event triggers LoadData even before
            // the view has loaded.
            SubscribeEvents();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control is re-added to the visual tree, so the flag
            // limits the automatic fetch to the first load.
            if (loaded)
            {
                return;
            }

            loaded = true;

            LoadData();
        }

        private void SubscribeEvents()
        {
            eventAggregator.GetEvent<Core.QuicklyReplyUpdated>().Subscribe(OnQuicklyReplyUpdated, ThreadOption.UIThread);
        }

        public void Active()
        {
            // An instance that is already in the region is reactivated rather than added a second
            // time.
            var region = regionManager.Regions[Core.RegionNames.WorkSpaceRegion];
            if (region.Views.Contains(this))
            {
                region.Activate(this);
            }
            else
            {
                region.Add(this);
            }
        }

        void LoadData()
        {
            busyCoverAdapter.ShowLoading();

            var dto_args = new GetListDataArgs();
            // The request filters by the current staff id and asks only for the first page of 100
            // rows.
            dto_args.Parameters.Add("StaffId", localContextService.Staff.Id);
            dto_args.PagingInfo.CurrentPage = 1;
            dto_args.PagingInfo.PageSize = 100;
            // The call returns its result directly, so the UI thread waits for the response.
            var dto_result = quicklyReplyApi.GetQuicklyReplyCategoryAndItemList(dto_args);
            if (!dto_result.Successful)
            {
                // On failure the cover stays up with its animation stopped and the server message
                // shown, and the existing categories are left as they were.
                busyCoverAdapter.Animation = false;
                busyCoverAdapter.Text = dto_result.Message;
                return;
            }

            categories.Clear();
            // Maps the nested Data.Data list of transfer objects into client models before adding
            // them.
            var data = mapper.Map<List<QuicklyReplyCategoryAndItem>>(dto_result.NormalResult.Data.Data);
            categories.AddRange(data);

            ExpandAll();

            busyCoverAdapter.IsBusy = false;
        }

        void ExpandAll()
        {
            foreach (var item in treeView.Items)
            {
                // ContainerFromItem returns null for items whose containers have not been
                // generated yet; those items are skipped, and only top-level nodes are touched.
                var container = (TreeViewItem)treeView.ItemContainerGenerator.ContainerFromItem(item);
                if (container != null)
                {
                    container.IsExpanded = true;
                }
            }
        }

        void CollapseAll()
        {
            foreach (var item in treeView.Items)
            {
                var container = (TreeViewItem)treeView.ItemContainerGenerator.ContainerFromItem(item);
                if (container != null)
                {
                    container.IsExpanded = false;
                }
            }
        }

        private void BtnExpandAll_Click(object sender, RoutedEventArgs e)
        {
            ExpandAll();
        }

        private void BtnCollapseAll_Click(object sender, RoutedEventArgs e)
        {
            CollapseAll();
        }

        private void TreeView_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (treeView.SelectedItem == null)
            {
                return;
            }

            // Only QuicklyReplyItem nodes are pushed; a selected category node fails the cast and
            // returns here.
            var selectItem = treeView.SelectedItem as QuicklyReplyItem;
            if (selectItem == null)
            {
                return;
            }

            eventAggregator.GetEvent<QuicklyReplyPushEvent>().Publish(new QuicklyReplyPushEventArgs(selectItem));
        }

        private void BtnRefresh_Click(object sender, RoutedEventArgs e)
        {
            LoadData();
        }

        private void BtnSetup_Click(object sender, RoutedEventArgs e)
        {
            QuicklyReplyView.ShowInstance();
        }

        private void BtnFavouriteFile_Click(object sender, RoutedEventArgs e)
        {
            quickReplyModuleService.ShowFavouriteFileView();
        }
        private void OnQuicklyReplyUpdated()
        {
            // Reloads the whole list rather than applying the individual change.
            LoadData();
        }
    }
}
