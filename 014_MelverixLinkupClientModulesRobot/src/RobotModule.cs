using Prism.Events;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Regions;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Unity;

namespace Melverix.Linkup.Client.Modules.Robot
{
    /// <summary>
    /// Robot模块入口
    /// </summary>
    public class RobotModule : IModule
    {
        private readonly IRegionManager _regionManager;
        private readonly IEventAggregator _eventAggregator;
        private readonly IUnityContainer _container;
        private readonly INavigationService _navigationService;

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="container"></param>
        /// <param name="regionManager"></param>
        /// <param name="eventAggregator"></param>
        /// <param name="navigationService"></param>
        public RobotModule(IUnityContainer container, IRegionManager regionManager, IEventAggregator eventAggregator, INavigationService navigationService)
        {
            _container = container;
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _navigationService = navigationService;
            RobotViewsInitializer();
        }

        /// <summary>
        /// 视图初始化
        /// </summary>
        private void RobotViewsInitializer()
        {
        }

        /// <summary>
        /// 注册类型
        /// </summary>
        /// <param name="containerRegistry"></param>
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }

        /// <summary>
        /// Called when the Module has been initialized.
        /// </summary>
        /// <param name="containerProvider">The container.</param>
        public void OnInitialized(IContainerProvider containerProvider)
        {
            // Menu entries are registered in OnInitialized, after RegisterTypes has run.
            RegisterNavigation();
        }

        /// <summary>
        /// 注册顶部菜单
        /// </summary>
        private void RegisterNavigation()
        {
            // Labels are concatenated from ShellLanguage.Current right now, so the registered path
            // keeps the language active during module initialization.
            _navigationService.Register("ms://Site<label=" + ShellLanguage.Current.SiteSettings_MainMenu_SiteSettings + ">");
            // The handler is only stored here, so RobotItemSettingsView.ShowInstance runs when the
            // entry is chosen, not while the module loads. This entry shares the "Site" tab with the
            // one above, so change both together.
            _navigationService.Register("ms://Site/Robot/RobotItems<Header=" + ShellLanguage.Current.Robot_MainMenu_ItemSettings + ">", () => RobotItemSettingsView.ShowInstance());
        }
    }
}
