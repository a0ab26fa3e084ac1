/*
 * Prism module that plugs the quick-reply features into the shell. The constructor only stores the
 * injected services, and the real work runs in OnInitialized. That method registers a
 * QuickReplyModuleHost as the instance for IQuickReplyModuleService and resolves it. It then adds
 * three navigation entries under Personal, and finally creates and activates the portal view. The
 * service is resolved before the entries are registered, so the favourite-file action finds it in
 * place.
 */
using Prism.Ioc;
using Prism.Modularity;
using Prism.Regions;
using Prism.Events;
using Unity;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using QuickReplyBridge;

namespace Melverix.Linkup.Client.Modules.QuicklyReply
{
    public class QuicklyReplyModule : IModule
    {
        private readonly IRegionManager _regionManager;
        private readonly IEventAggregator _eventAggregator;
        private readonly IUnityContainer _container;
        private readonly INavigationService _navigationService;

        private IQuickReplyModuleService _quickReplyModuleService;
        private QuicklyReplyPortalView _quicklyReplyPortalView;

        public QuicklyReplyModule(
            IUnityContainer container, 
            IRegionManager regionManager, 
            IEventAggregator eventAggregator,
            INavigationService navigationService)
        {
            _container = container;
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _navigationService = navigationService;
            RegisterViewsAndServices();
        }

        /// <summary>
        /// Left empty; the service is registered directly on the Unity container in OnInitialized
        /// instead.
        /// </summary>
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }

        public void OnInitialized(IContainerProvider containerProvider)
        {
            // RegisterInstance makes this single host object the result of every later resolve of
            // the interface.
            _container.RegisterInstance<IQuickReplyModuleService>(new QuickReplyModuleHost());
            _quickReplyModuleService = _container.Resolve<IQuickReplyModuleService>();

            InitializeModule();
            InitializeApplication();
        }

        private void RegisterViewsAndServices() { }

        private void InitializeApplication()
        {
            _quicklyReplyPortalView = new QuicklyReplyPortalView();
            _quicklyReplyPortalView.Active();
        }

        private void InitializeModule()
        {
            // Each path carries the current-language menu text as the tab label or button header.
            // This entry (the tab) is registered with no action.
            _navigationService.Register("ms://Personal<label=" + ShellLanguage.Current.QuicklyReply_MainMenu_StaffPersonalSettings + ">");
            // The quick-reply entry calls the view's static ShowInstance, while the favourite-file
            // entry below goes through the module service.
            _navigationService.Register("ms://Personal/QuicklyReply/QuicklyReply<Header=" + ShellLanguage.Current.QuicklyReply_MainMenu_QuicklyReply + ">", () => { QuicklyReplyView.ShowInstance(); });
            _navigationService.Register("ms://Personal/QuicklyReply/FavouriteFile<Header=" + ShellLanguage.Current.QuicklyReply_MainMenu_FavouriteFile + ">", ShowFavouriteFileView);
        }

        #region 显示收藏文件视图

        private void ShowFavouriteFileView()
        {
            _quickReplyModuleService.ShowFavouriteFileView();
        }

        #endregion
    }
}
