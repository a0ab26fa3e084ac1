/*
 * Sets up the site settings module by adding its menu entries to the shared navigation service
 * once the module initializes. The module registers no container types. After initialization it
 * registers a labelled tab and three button entries under it. Each button is given an action: one
 * opens an external management page, and the other two show the site settings and skill group
 * views. A small type that extends FilePathInfo with a title is also declared.
 */
using Prism.Ioc;
using Prism.Modularity;
using Prism.Regions;
using Prism.Events;
using Melverix.Linkup.Client.Core;
using Unity;
using System.Diagnostics;
using Controls = Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Infrastructure;
using AutoMapper;
using Melverix.Linkup.Server.Models.Dto;
using System.Windows;
namespace Melverix.Linkup.Client.Modules.SiteSettings
{
    /// <summary>
    /// Adds a Title to the inherited file path information.
    /// </summary>
    class TitledFilePathInfo : Melverix.Linkup.Common.FilePathInfo
    {
        public string Title {
            get; set;
        }
    }
}
namespace Melverix.Linkup.Client.Modules.SiteSettings
{
    public class SystemSetupModule : IModule
    {
        private readonly IRegionManager _regionManager;
        private readonly IEventAggregator _eventAggregator;
        private readonly IUnityContainer _container;
        private readonly INavigationService _navigationService;
        private readonly ConfigurationService _configurationService;

        /// <summary>
        /// The constructor receives every dependency, and the class only keeps them in fields.
        /// </summary>
        public SystemSetupModule(IUnityContainer container,
            IRegionManager regionManager,
            IEventAggregator eventAggregator,
            INavigationService navigationService,
            ConfigurationService configurationService)
        {
            _container = container;
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _navigationService = navigationService;
            _configurationService = configurationService;
        }
        /// <summary>
        /// The module adds nothing to the container.
        /// </summary>
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }
        /// <summary>
        /// Prism calls this after type registration. This is the only place the navigation entries
        /// are added.
        /// </summary>
        public void OnInitialized(IContainerProvider containerProvider)
        {
            RegisterNavigateItems();
        }
        private void RegisterNavigateItems()
        {
            // The tab label and button headers are localized captions. Captions are read once,
            // here, so they use the language that is current at initialization.
            _navigationService.Register(NavigationItem.小林坐席端 + "<label=" + ShellLanguage.Current.SiteSettings_MainMenu_SiteSettings + ">");
            // The action starts a process for a fixed web address rather than opening a view
            // inside the client.
            _navigationService.Register(NavigationItem.小林坐席端 + "/SiteSettings/WebManagement<Header=" + ShellLanguage.Current.SiteSettings_MainMenu_WebManagement + ">", () =>
            {
                Process.Start(new ProcessStartInfo("https://management.example/"));
            });
            // Like the entry below it, this shares the root and SiteSettings path segments,
            // carries its caption in the angle-bracket part, and opens its view through the static
            // ShowInstance.
            _navigationService.Register(NavigationItem.小林坐席端 + "/SiteSettings/SiteSettings<Header=" + ShellLanguage.Current.SiteSettings_MainMenu_SiteSettings + ">", () => SiteSettingsView.ShowInstance());
            _navigationService.Register(NavigationItem.小林坐席端 + "/SiteSettings/SkillGroup<Header=" + ShellLanguage.Current.SiteSettings_MainMenu_SkillGroupSettings + ">", () => SkillGroupView.ShowInstance());
        }
    }
}
