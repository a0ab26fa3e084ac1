/*
 * A WPF view that shows the current staff member's name and lets them pick an online status from a
 * combo box. A user's choice is passed to the local context service. Status changes published
 * through the event aggregator are mirrored back into the combo box. The flag
 * _bindingStatusChanging stops those mirrored updates from being sent out again as new changes.
 * The event subscription is set up in the constructor, while the combo box is filled only on the
 * first Loaded event.
 */
using CommonServiceLocator;
using Prism.Events;
using Prism.Regions;
using Melverix.Linkup.Client;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Client.Modules.Session;
using Melverix.Linkup.Common;
using Melverix.Linkup.Infrastructure;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Unity;
using Unity.Resolution;

namespace Melverix.Linkup.Client.Modules.Session
{
    /// <summary>
    /// StaffStatusView.xaml 的交互逻辑
    /// </summary>
    public partial class StaffStatusView : UserControl, IView
    {
        #region 成员
        private readonly IUnityContainer _container = null;
        private readonly IEventAggregator _eventAggregator = null;
        private readonly IRegionManager _regionManager = null;
        /// <summary>
        /// 连接服务
        /// </summary>
        private readonly SessionContextService _sessionService = null;
        private readonly LocalContextService _staffConetxt = null;

        private static readonly StaffContextService _staffContext = ServiceUnity.StaffContext;

        /// <summary>
        /// WPF can raise Loaded more than once, for example when the control is added to the visual
        /// tree again, so this flag keeps InitStaff to a single run.
        /// </summary>
        private bool _isLoaded = false;

        #endregion

        #region 属性
        public string Caption { get { return ShellLanguage.Current.Session_StaffStatusView_Caption; } }
        private readonly ViewSetting _setting = new ViewSetting { ScrollBarVisibility = ScrollBarVisibility.Disabled };
        public ViewSetting Setting { get { return _setting; } }

        #endregion

        #region 构造方法
        public StaffStatusView(
           IUnityContainer container,
           IRegionManager regionManager,
           IEventAggregator eventAggregator,
           SessionContextService sessionService,
           LocalContextService localContextService)
        {
            InitializeComponent();

            this._container = container;
            this._eventAggregator = eventAggregator;
            this._regionManager = regionManager;
            this._sessionService = sessionService;
            this._staffConetxt = localContextService;
            // Subscribing here means status events can arrive before InitStaff has filled the
            // combo box.
            RegisterStaffStatusChanged();

            InitAddOn();
        }

        /// <summary>
        /// 初始化客户自定义
        /// </summary>
        private void InitAddOn()
        {
        }
        #endregion

        #region 页面事件

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (_isLoaded)
            {
                return;
            }

            InitStaff();
            _isLoaded = true;
        }

        /// <summary>
        /// 初始员工信息
        /// </summary>
        private void InitStaff()
        {
            // When no staff is known, only the placeholder name is shown. The combo box gets no
            // items and no SelectionChanged handler.
            if (_staffConetxt.Staff == null)
            {
                txtStaffName.Text = ShellLanguage.Current.Session_StaffStatusView_StaffNameUnknow;
                return;
            }
            txtStaffName.Text = _staffConetxt.Staff.Name;
            comboBoxStatus.ItemsSource = UserStatusHelper.Instance.StaffStatus;
            comboBoxStatus.SelectedIndex = 0;
            // The handler is attached after SelectedIndex is set to 0, so the initial selection
            // does not send a status change.
            comboBoxStatus.SelectionChanged += ComboBoxStatus_SelectionChanged;
        }

        private void ComboBoxStatus_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Set while UpdateUIStatus changes the selection from code, so a change that came from
            // outside is not sent back.
            if (_bindingStatusChanging)
            {
                return;
            }

            // Items come from UserStatusHelper.Instance.StaffStatus and are cast to
            // UserStatusBinding, so either branch passes the selected entry's Status to
            // ChangeStatus.
            var event_newStatus = (UserStatusBinding)comboBoxStatus.SelectedItem;

            if (event_newStatus.Status == EnumStaffOnlineStatus.Busy)
            {
                this._staffConetxt.ChangeStatus(event_newStatus.Status);
            }
            else
            {
                this._staffConetxt.ChangeStatus(event_newStatus.Status);
            }
        }

        /// <summary>
        /// Only UpdateUIStatus sets this to true, and it does so just around its own assignment to
        /// the selection.
        /// </summary>
        private bool _bindingStatusChanging = false;
        /// <summary>
        /// 用户修改状态
        /// </summary>
        /// <param name="status"></param>
        private void UpdateUIStatus(EnumStaffOnlineStatus status)
        {
            if (Application.Current != null)
            {
                // Invoke runs synchronously, and SelectionChanged fires during the assignment, so
                // the handler sees the flag as true. The flag is cleared again before Invoke
                // returns.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    _bindingStatusChanging = true;
                    comboBoxStatus.SelectedValue = status;
                    _bindingStatusChanging = false;
                });
            }
        }
        #endregion


        #region 事件
        public void Active()
        {
            // If the view is already in the SESSION region it is activated; otherwise it is added,
            // which avoids adding the same instance twice.
            var view = _regionManager.Regions[RegionName.SESSION].Views;
            if (view.Contains(this))
            {
                _regionManager.Regions[RegionName.SESSION].Activate(this);
            }
            else
            {
                _regionManager.Regions[RegionName.SESSION].Add(this);
            }
        }

        private void RegisterStaffStatusChanged()
        {
            // 注意添加筛选条件
            this._eventAggregator.GetEvent<StaffStatusChangedEvent>().Subscribe((c) =>
            {
                // This compares staff objects by reference, so only events carrying the same Staff
                // instance held by the local context update this view.
                if (c.StaffContext.Staff == _staffConetxt.Staff)
                {
                    UpdateUIStatus(c.NewStatus);
                }
            }, ThreadOption.UIThread);
        }
        #endregion
    }
}
