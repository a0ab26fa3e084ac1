/*
 * Wires the history feature into the client when the module loader initializes it. Dependencies
 * arrive through the constructor, and RegisterTypes does nothing, so all the work happens in
 * OnInitialized. That method registers a single HistoryModuleService instance, adds two menu
 * entries to the navigation service, and then builds the history portal view and shows it in the
 * content region. The navigation entries are registered before the view is created.
 */
using HistoryServices;
using Prism.Events;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Regions;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Unity;

namespace Melverix.Linkup.Client.Modules.History
{
    public class HistoryModule : IModule
    {
        private readonly IRegionManager regionManager;
        private readonly IEventAggregator eventAggregator;
        private readonly IUnityContainer container;
        private readonly INavigationService navigationService;
        private HistoryPortalView historyPortalView;


        public HistoryModule(IUnityContainer container, IRegionManager regionManager, IEventAggregator eventAggregator, INavigationService navigationService)
        {
            this.container = container;
            this.regionManager = regionManager;
            this.eventAggregator = eventAggregator;
            this.navigationService = navigationService;
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {

        }

        public void OnInitialized(IContainerProvider containerProvider)
        {
            // The service goes onto the constructor-injected Unity container rather than through
            // containerRegistry, so it can only be resolved after this module has been
            // initialized.
            container.RegisterInstance<IHistoryModuleService>(new HistoryModuleService());

            RegisterNavigation();
            CreateView();
        }


        private void CreateView()
        {
            // The single view instance is kept in a field. Active adds it to the content region
            // the first time it is called and only activates it on later calls.
            historyPortalView = new HistoryPortalView();
            historyPortalView.Active();
        }

        private void RegisterNavigation()
        {
            // Menu paths carry the localized caption as the tab label or button header, so they
            // follow the current shell language. The session entry (the tab) has no action; the
            // history button opens the HistoryView instance.
            navigationService.Register(Melverix.Linkup.ApiContract.Const.MenuTags.NavigationRoot + "<label=" + ShellLanguage.Current.History_MainMenu_Session + Melverix.Linkup.ApiContract.Const.MenuTags.NavigationTail);

            // This callback runs each time the history button is used, while the session entry
            // above is registered without any action.
            navigationService.Register(Melverix.Linkup.ApiContract.Const.MenuTags.NavigationRoot + "/History/History<Header=" + ShellLanguage.Current.History_MainMenu_History + Melverix.Linkup.ApiContract.Const.MenuTags.NavigationTail, () =>
            {
                HistoryView.ShowInstance();
            });
        }
    }
}
