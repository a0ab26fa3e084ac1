/*
 * Gives the client one static place to get its shared services from the Prism dependency
 * container, which is reached through the common service locator. Container looks up and caches
 * the container itself. Every other getter except StaffSessionService reads Container, checks that
 * its service type is registered, resolves it once and keeps it in a private static field for all
 * later reads. A null result means either no container could be found yet or the type is not
 * registered; in both cases nothing is cached, so the next read tries again. StaffSessionService
 * is filled only by assignment from outside.
 */
using CommonServiceLocator;
using Prism.Events;
using Prism.Ioc;
using Prism.Regions;
using Melverix.Linkup.Client.Service;
using System.Web.UI;
using AutoMapper;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 服务静态公共单例
    /// </summary>
    public static class ServiceUnity
    {
        #region ServiceUnity：静态单例
        /// <summary>
        /// Prism提供的容器，通过该容器可以获取各种服务
        /// </summary>
        private static IContainerExtension _Container;
        /// <summary>
        /// Every service getter below reads this property first, so while it returns null each of
        /// them returns only what its field already holds, which is null for a service never
        /// resolved.
        /// </summary>
        public static IContainerExtension Container
        {
            get 
            {
                // Only a successful lookup is stored. Once set, the locator is not asked again, so
                // a later change to ServiceLocator.Current does not change the container returned
                // here.
                if (_Container == null)
                {
                    try
                    {
                        // The container is itself obtained as a service from the locator, by
                        // asking for the IContainerExtension type.
                        _Container =ServiceLocator.Current.GetInstance<IContainerExtension>();
                    }
                    catch
                    {
                        // Any exception from the locator is swallowed. _Container is still null at
                        // this point, so the caller gets null and the lookup is repeated on the
                        // next read instead of being remembered as failed.
                        return _Container;
                    }
                }
                return _Container;
            }
        }
        #endregion

        #region 通用服务
        /// <summary>
        /// 产品名称
        /// </summary>
        public static string ProductName => AppEnvironment.ProductName;

        /// <summary>
        /// 配置服务：单例
        /// </summary>
        private static ConfigurationService _ConfigurationService;
        public static ConfigurationService ConfigurationService
        {
            get
            {
                // Three conditions must hold before resolving: nothing cached yet, a container
                // available, and the type registered. Testing IsRegistered first keeps an
                // unregistered type away from Resolve and leaves the field null, so a read made
                // after the type is registered still succeeds.
                if (_ConfigurationService == null && Container != null && Container.IsRegistered<ConfigurationService>())
                {
                    // The resolved instance is stored for the life of the process and never
                    // cleared. Even if the container registered the type as transient, every
                    // caller of this property shares this first instance.
                    _ConfigurationService = Container.Resolve<ConfigurationService>();
                }

                return _ConfigurationService;
            }
        }


        /// <summary>
        /// 环境服务：单例
        /// </summary>
        private static EnvironmentService _EnvironmentService;
        public static EnvironmentService EnvironmentService
        {
            get
            {
                // Same guard as ConfigurationService, but with the split described below between
                // where registration is tested and where the instance comes from.
                if (_EnvironmentService == null && Container != null && Container.IsRegistered<EnvironmentService>())
                {
                    // The registration test goes to Container, while the instance is taken from
                    // ServiceLocator.Current. ApiService, SocketService, HttpSessionService and
                    // SessionService follow the same split.
                    _EnvironmentService = ServiceLocator.Current.GetInstance<EnvironmentService>();
                }
                return _EnvironmentService;
            }
        }

        /// <summary>
        /// WebApi服务：单例
        /// </summary>
        private static ApiRequestService _ApiService;
        public static ApiRequestService ApiService
        {
            get
            {
                if (_ApiService == null && Container != null && Container.IsRegistered<ApiRequestService>())
                {
                    // Fetched through the locator like EnvironmentService, then cached so later
                    // reads skip both the registration test and the lookup.
                    _ApiService = ServiceLocator.Current.GetInstance<ApiRequestService>();
                }
                return _ApiService;
            }
        }

        /// <summary>
        /// Socket服务：单例
        /// </summary>
        private static SocketService _SocketService;
        public static SocketService SocketService
        {
            get
            {
                if (_SocketService == null && Container != null && Container.IsRegistered<SocketService>())
                {
                    // Locator-based lookup as above; the first instance obtained is the one every
                    // caller sees afterwards.
                    _SocketService = ServiceLocator.Current.GetInstance<SocketService>();
                }
                return _SocketService;
            }
        }

        /// <summary>
        /// Http服务:单例
        /// </summary>
        private static HttpSessionService _HttpSessionService;
        public static HttpSessionService HttpSessionService
        {
            get
            {
                if (_HttpSessionService == null && Container != null && Container.IsRegistered<HttpSessionService>())
                {
                    // Locator-based lookup as above, cached in _HttpSessionService once it
                    // succeeds.
                    _HttpSessionService = ServiceLocator.Current.GetInstance<HttpSessionService>();
                }
                return _HttpSessionService;
            }
        }

        /// <summary>
        /// 用户会话服务
        /// </summary>
        private static IStaffSessionService _StaffSessionService;
        public static IStaffSessionService StaffSessionService
        {
            // There is no fallback to the container here. This returns null until some code
            // assigns a value, and afterwards returns whatever was assigned last.
            get { return _StaffSessionService; }
            set
            {
                // Assigning replaces the instance for every reader of this static property.
                // Assigning null is allowed and brings back the unset state.
                _StaffSessionService = value;
            }
        }

        /// <summary>
        /// 客户端版本更新和会话的保持：单例
        /// </summary>
        private static SessionContextService _SessionService;
        public static SessionContextService SessionService
        {
            get
            {
                if (_SessionService == null && Container != null && Container.IsRegistered<SessionContextService>())
                {
                    // Locator-based lookup as above, cached once found.
                    _SessionService = ServiceLocator.Current.GetInstance<SessionContextService>();
                }
                return _SessionService;
            }
        }

        /// <summary>
        /// 客户端诊断服务（调试）
        /// </summary>
        private static IConsoleService _DiagnosisService;
        public static IConsoleService DiagnosisService
        {
            get
            {
                if (_DiagnosisService == null && Container != null && Container.IsRegistered<IConsoleService>())
                {
                    // Resolved by the IConsoleService interface, so whichever implementation the
                    // container maps to that interface is the one cached and handed out.
                    _DiagnosisService = Container.Resolve<IConsoleService>();
                }
                return _DiagnosisService;
            }
        }

        /// <summary>
        /// 服务初始化工具
        /// </summary>
        private static InitializeService _InitializeService;
        public static InitializeService InitializeService
        {
            get
            {
                if (_InitializeService == null && Container != null && Container.IsRegistered<InitializeService>())
                {
                    // Resolved directly through Container.Resolve, so it does not depend on the
                    // locator once Container itself has been found.
                    _InitializeService = Container.Resolve<InitializeService>();
                }
                return _InitializeService;
            }
        }      

        /// <summary>
        /// 全局导航：取代修改ViewModelLocator.NavigationService
        /// </summary>
        private static INavigationService _NavigationService;
        public static INavigationService NavigationService
        {
            get
            {
                if (_NavigationService == null && Container != null && Container.IsRegistered<INavigationService>())
                {
                    // Cached by the INavigationService interface. The implementation is fixed on
                    // the first successful read and is not swapped if the registration changes
                    // later.
                    _NavigationService = Container.Resolve<INavigationService>();
                }
                return _NavigationService;
            }
        }

        /// <summary>
        /// 事件聚合消息服务：拆分MDIApplicationEvents发送方式
        /// </summary>
        private static IEventAggregator _EventAggregator;
        public static IEventAggregator EventAggregator
        {
            get
            {
                if (_EventAggregator == null && Container != null && Container.IsRegistered<IEventAggregator>())
                {
                    // All callers that publish or subscribe through this property share the single
                    // aggregator cached here.
                    _EventAggregator = Container.Resolve<IEventAggregator>();
                }
                return _EventAggregator;
            }
        }

        /// <summary>
        /// Backing field for Mapper. Like the other fields it stays null until a read finds an
        /// IMapper registration.
        /// </summary>
        private static IMapper _mapper
            ;

        public static IMapper Mapper
        {
            get
            {
                if (_mapper == null && Container != null && Container.IsRegistered<IMapper>())
                {
                    // Because the mapper is cached, any IMapper registered after the first
                    // successful read is never picked up by this property.
                    _mapper = Container.Resolve<IMapper>();
                }
                return _mapper;
            }

        }
        /// <summary>
        /// 区域管理：
        /// </summary>
        private static IRegionManager _RegionManager;
        public static IRegionManager RegionManager
        {
            get
            {
                if (_RegionManager == null && Container != null && Container.IsRegistered<IRegionManager>())
                {
                    // The region manager is resolved once and reused by every caller of this
                    // property.
                    _RegionManager = Container.Resolve<IRegionManager>();
                }
                return _RegionManager;
            }
        }
        #endregion

        #region 业务服务
        /// <summary>
        /// 本地缓冲服务：本地用户偏好设定、本地会话缓存管理
        /// </summary>
        private static LocalContextService _LocalContextService;
        public static LocalContextService LocalContextService
        {
            get
            {
                if (_LocalContextService == null && Container != null && Container.IsRegistered<LocalContextService>())
                {
                    // Resolved through the container on first use. Until LocalContextService is
                    // registered this property returns null rather than throwing.
                    _LocalContextService = Container.Resolve<LocalContextService>();
                }
                return _LocalContextService;
            }
        }

        /// <summary>
        /// 访客个性化设置：本地用户偏好设定
        /// </summary>
        private static IStaffPersonalSettingsService _StaffPersonalSettingsService;
        public static IStaffPersonalSettingsService StaffPersonalSettingsService
        {
            get
            {
                if (_StaffPersonalSettingsService == null && Container != null && Container.IsRegistered<IStaffPersonalSettingsService>())
                {
                    // Cached by the IStaffPersonalSettingsService interface after the first read
                    // that finds it registered.
                    _StaffPersonalSettingsService = Container.Resolve<IStaffPersonalSettingsService>();
                }
                return _StaffPersonalSettingsService;
            }
        }

        /// <summary>
        /// 权限数据服务
        /// </summary>
        private static IAuthorityService _AuthorityService;
        public static IAuthorityService AuthorityService
        {
            get
            {
                if (_AuthorityService == null && Container != null && Container.IsRegistered<IAuthorityService>())
                {
                    // Same lazy lookup by interface. A read before registration returns null and
                    // leaves nothing cached.
                    _AuthorityService = Container.Resolve<IAuthorityService>();
                }
                return _AuthorityService;
            }
        }

        /// <summary>
        /// 语言包：单例
        /// </summary>
        private static ResourcesService _ResourcesService;
        public static ResourcesService ResourcesService
        {
            get
            {
                if (_ResourcesService == null && Container != null && Container.IsRegistered<ResourcesService>())
                {
                    // Resolved and cached on the first read that finds ResourcesService registered
                    // in the container.
                    _ResourcesService = Container.Resolve<ResourcesService>();
                }
                return _ResourcesService;
            }
        }

        /// <summary>
        /// 访客登录历史：单例
        /// </summary>
        private static ILoginHistory _LoginHistory;
        public static ILoginHistory LoginHistory
        {
            get
            {
                if (_LoginHistory == null && Container != null && Container.IsRegistered<ILoginHistory>())
                {
                    // Cached by the ILoginHistory interface. The implementation is fixed for the
                    // rest of the process once found.
                    _LoginHistory = Container.Resolve<ILoginHistory>();
                }
                return _LoginHistory;
            }
        }

        /// <summary>
        /// 访客服务：单例
        /// </summary>
        private static IContactService _ContactService;
        public static IContactService ContactService
        {
            get
            {
                if (_ContactService == null && Container != null && Container.IsRegistered<IContactService>())
                {
                    // Same lazy lookup; a null result here means either no container or no
                    // IContactService registration yet.
                    _ContactService = Container.Resolve<IContactService>();
                }
                return _ContactService;
            }
        }
        #endregion

        #region 桌面服务
        /// <summary>
        /// 桌面热键服务：热键监听、热键管理
        /// </summary>
        private static IHotKeyService _HotKeyService;
        public static IHotKeyService HotKeyService
        {
            get
            {
                if (_HotKeyService == null && Container != null && Container.IsRegistered<IHotKeyService>())
                {
                    // Resolved by the IHotKeyService interface on first use and shared from then
                    // on.
                    _HotKeyService = Container.Resolve<IHotKeyService>();
                }
                return _HotKeyService;
            }
        }

        /// <summary>
        /// 报表汇总服务
        /// </summary>
        private static IReportFormsService _ReportFormsService;
        public static IReportFormsService ReportFormsService
        {
            get
            {
                if (_ReportFormsService == null && Container != null && Container.IsRegistered<IReportFormsService>())
                {
                    // Lazy lookup by interface. Callers must allow for null before the report
                    // service is registered.
                    _ReportFormsService = Container.Resolve<IReportFormsService>();
                }
                return _ReportFormsService;
            }
        }

        /// <summary>
        /// 通知消息提示服务
        /// </summary>
        private static ITrayNotifyService _TrayNotifyService;
        public static ITrayNotifyService TrayNotifyService
        {
            get
            {
                if (_TrayNotifyService == null && Container != null && Container.IsRegistered<ITrayNotifyService>())
                {
                    // Cached by the ITrayNotifyService interface once the container can supply it.
                    _TrayNotifyService = Container.Resolve<ITrayNotifyService>();
                }
                return _TrayNotifyService;
            }
        }

        /// <summary>
        /// 快捷回复服务
        /// </summary>
        private static IQuickReplyModuleService _QuickReplyModuleService;
        public static IQuickReplyModuleService QuickReplyModuleService
        {
            get
            {
                if (_QuickReplyModuleService == null && Container != null && Container.IsRegistered<IQuickReplyModuleService>())
                {
                    // Same lazy lookup. Repeated reads return the same cached instance once it has
                    // been found.
                    _QuickReplyModuleService = Container.Resolve<IQuickReplyModuleService>();
                }
                return _QuickReplyModuleService;
            }
        }

        /// <summary>
        /// 全局应用程序设置服务
        /// </summary>
        private static IApplicationSettingsService _AplicationSettingsService;
        public static IApplicationSettingsService AplicationSettingsService
        {
            get
            {
                if (_AplicationSettingsService == null && Container != null && Container.IsRegistered<IApplicationSettingsService>())
                {
                    // The property name and the registered interface name are spelled differently;
                    // the lookup uses the IApplicationSettingsService type.
                    _AplicationSettingsService = Container.Resolve<IApplicationSettingsService>();
                }
                return _AplicationSettingsService;
            }
        }
        #endregion

        #region MVVM数据视图上下文
        /// <summary>
        /// 访客数据上下文
        /// </summary>
        private static StaffContextService _StaffContext;
        public static StaffContextService StaffContext
        {
            get
            {
                if (_StaffContext == null && Container != null && Container.IsRegistered<StaffContextService>())
                {
                    // Resolved and cached on first use. Every caller of this property shares the
                    // same context object.
                    _StaffContext = Container.Resolve<StaffContextService>();
                }
                return _StaffContext;
            }
        }

        /// <summary>
        /// 客户数据上下文
        /// </summary>
        private static CustomerContextService _CustomerContext;
        public static CustomerContextService CustomerContext
        {
            get
            {
                if (_CustomerContext == null && Container != null && Container.IsRegistered<CustomerContextService>())
                {
                    // Same lazy lookup for the customer context; it is null until
                    // CustomerContextService is registered.
                    _CustomerContext = Container.Resolve<CustomerContextService>();
                }
                return _CustomerContext;
            }
        }

        /// <summary>
        /// 技能组数据上下文
        /// </summary>
        private static SkillGroupService _SkillGroup;
        public static SkillGroupService SkillGroup
        {
            get
            {
                if (_SkillGroup == null && Container != null && Container.IsRegistered<SkillGroupService>())
                {
                    // Cached once resolved. A registration made after the first successful read
                    // does not replace it.
                    _SkillGroup = Container.Resolve<SkillGroupService>();
                }
                return _SkillGroup;
            }
        }

        /// <summary>
        /// Backing field for Translation, filled on the first read that finds TranslationService
        /// registered.
        /// </summary>
        private static TranslationService _Translation;

        /// <summary>
        /// 国际化获取翻译上下文
        /// </summary>
        public static TranslationService Translation
        {
            get
            {
                // Same three-part guard as the other getters: nothing cached, a container present
                // and the type registered. Otherwise the current field value, possibly null, is
                // returned.
                if (_Translation == null && Container != null && Container.IsRegistered<TranslationService>())
                {
                    _Translation = Container.Resolve<TranslationService>();
                }
                return _Translation;
            }
        }

        #endregion
    }
}
