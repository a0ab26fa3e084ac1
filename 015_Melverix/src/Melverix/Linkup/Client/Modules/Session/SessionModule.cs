/*
 * A Prism module that adds the session menu entries and fills the shell regions with the session
 * views as soon as it is constructed. On initialization it registers the ISessionModuleService
 * implementation and subscribes to session events. Those handlers auto-accept sessions for the
 * local staff member when AutoAcceptSession is on. Waiting sessions assigned to that staff member
 * outside the fake customer waiting queue are accepted on a pool thread after a random delay under
 * one second. So are sessions that leave that queue. Transfers aimed at the staff member are
 * accepted at once.
 */
using Prism.Events;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Regions;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Client.Languages;
using SessionOverview;
using System;
using Unity;

namespace Melverix.Linkup.Client.Modules.Session
{
    public class SessionModule : IModule
    {
        /// <summary>
        /// Seeded with the current second, so the value is between 0 and 59; used only for the
        /// random accept delay.
        /// </summary>
        Random r = new Random(DateTime.Now.Second);

        #region ## 4 私有字段
        private readonly IRegionManager _regionManager;
        private readonly IEventAggregator _eventAgg;
        private readonly IUnityContainer _container;
        private readonly INavigationService _navigationService;
        private readonly SessionContextService _sessionService;
        private readonly LocalContextService _localContextService;

        private StaffStatusView _staffStatusView;
        private DialogView _dialogView;

        private SessionOverviewView _senssionOverviewView;


        private CustomerInfoSummaryView _customerInfoSummaryView;
        private CustomerTrackListView _customerTrackListView;
        private CustomerRemarkPortalView _customerRemarkPortalView;
        private CustomerExternalDataPortalView _externalDataPortalView;
        private SessionExternalDataPortalView _sessionExternalDataPortalView;

        #endregion

        #region << 构造函数 >>

        public SessionModule(IUnityContainer container,
            IRegionManager regionManager,
            IEventAggregator eventAggregator,
            INavigationService navigationService,
            SessionContextService sessionService,
            LocalContextService localContextService)
        {
            this._container = container;
            this._regionManager = regionManager;
            this._eventAgg = eventAggregator;
            this._navigationService = navigationService;
            this._sessionService = sessionService;
            this._localContextService = localContextService;

            // Menus and regions are set up in the constructor, so the shell regions named in
            // SessionModuleConstants must already exist when the module is constructed.
            InitializeNavigation();
            InitialzeRegion();
        }

        #endregion

        /// <summary>
        /// Nothing is registered here; the views below are resolved from the Unity container as
        /// concrete types.
        /// </summary>
        public void RegisterTypes(IContainerRegistry containerRegistry) { }

        public void OnInitialized(IContainerProvider containerProvider)
        {
            // Code that resolves ISessionModuleService from the container afterwards receives this
            // provider.
            _container.RegisterInstance<ISessionModuleService>(new SessionModuleBinding.SessionModuleServiceProvider());

            SubscribeEvents();
        }

        private void SubscribeEvents()
        {
            // Passing true keeps strong references, so the handlers stay subscribed for the
            // module's lifetime; with no ThreadOption they run on the publisher's thread.
            _eventAgg.GetEvent<SessionStatusChangedEvent>().Subscribe(SessionStatusChangedEvent_Handler, true);
            _eventAgg.GetEvent<OutOfFakeCustomerWaitingQueueEvent>().Subscribe(OutOfFakeCustomerWaitingQueueEvent_Handler, true);

        }

        private void InitializeNavigation()
        {
            // The first entry is the top-level menu with its label. The second, a Session/Monitor
            // item built with DIVIDING_LINE, opens the single MonitorView instance.
            _navigationService.Register($"{SessionModuleConstants.MENU}<label={ShellLanguage.Current.Session_MainMenu_Session}>");
            _navigationService.Register($"{SessionModuleConstants.MENU}{SessionModuleConstants.DIVIDING_LINE}Session{SessionModuleConstants.DIVIDING_LINE}Monitor<Header={ShellLanguage.Current.Session_MainMenu_Monitor}>", () => { MonitorView.ShowInstance(); });

        }

        #region 初始化Region

        private void InitialzeRegion()
        {
            // The staff status view is resolved from the container and added to the state bar
            // region.
            IRegion stateRegion = _regionManager.Regions[SessionModuleConstants.STATE_BAR_AREA];
            _staffStatusView = _container.Resolve<StaffStatusView>();
            stateRegion.Add(_staffStatusView);

            //客户相关

            IRegion consultationListRegion = _regionManager.Regions[SessionModuleConstants.SESSIONLIST_AREA];
            // The overview view is built directly with a new tree rather than resolved from the
            // container.
            _senssionOverviewView = new SessionOverviewView(new SessionOverviewTree());
            consultationListRegion.Add(_senssionOverviewView);

            _dialogView = _container.Resolve<DialogView>();
            // Active lets each view place itself in its own region, as
            // CustomerInfoSummaryView.Active does with the consultation area, so no region lookup
            // is needed here.
            _dialogView.Active();

            _customerInfoSummaryView = _container.Resolve<CustomerInfoSummaryView>();
            _customerInfoSummaryView.Active();
            _customerTrackListView = _container.Resolve<CustomerTrackListView>();
            _customerTrackListView.Active();
            _customerRemarkPortalView = _container.Resolve<CustomerRemarkPortalView>();
            _customerRemarkPortalView.Active();
            _externalDataPortalView = _container.Resolve<CustomerExternalDataPortalView>();
            _externalDataPortalView.Active();
            _sessionExternalDataPortalView = _container.Resolve<SessionExternalDataPortalView>();
            _sessionExternalDataPortalView.Active();
        }

        #endregion

        #region 系统事件处理

        private void SessionStatusChangedEvent_Handler(SessionStatusChangedEventArgs e)
        {
            // Sessions still in the fake customer waiting queue are skipped here;
            // OutOfFakeCustomerWaitingQueueEvent_Handler accepts them once they leave it.
            if (e.SessionContext.Status == EnumSessionStatus.Waiting &&
                e.SessionContext.InFakeCustomerWaitingQueue == false)
            {
                if (_localContextService.AutoAcceptSession)
                {
                    if (e.SessionContext.IsAssignTo(_localContextService.StaffContext))
                    {

                        // Acceptance runs on a pool thread after sleeping 0 to 999 ms, because
                        // Next's upper bound of 1000 is exclusive, so the handler returns at once.
                        System.Threading.Tasks.Task.Run(() =>
                        {
                            System.Threading.Thread.Sleep(r.Next(0, 1000));
                            this._sessionService.AcceptWatingSession(e.SessionContext);
                        });


                    }
                }
            }



            // Transfers are accepted synchronously and without a delay, and only when the target
            // is the local staff context.
            if (e.SessionContext.Status == EnumSessionStatus.Transfering)
            {
                if (e.SessionContext.TransferTargetStaffContext == _localContextService.StaffContext)
                {
                    if (_localContextService.AutoAcceptSession)
                    {
                        _sessionService.AcceptTransferringSession(e.SessionContext);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same assignment and auto-accept checks as the waiting branch above, without the
        /// fake-queue condition, since the session has just left that queue.
        /// </summary>
        private void OutOfFakeCustomerWaitingQueueEvent_Handler(OutOfFakeCustomerWaitingQueueEventArgs e)
        {
            if (e.SessionContext.Status == EnumSessionStatus.Waiting)
            {
                if (_localContextService.AutoAcceptSession)
                {
                    if (e.SessionContext.IsAssignTo(_localContextService.StaffContext))
                    {
                        System.Threading.Tasks.Task.Run(() =>
                        {
                            System.Threading.Thread.Sleep(r.Next(0, 1000));
                            this._sessionService.AcceptWatingSession(e.SessionContext);
                        });
                    }
                }
            }
        }

        #endregion
    }
}
