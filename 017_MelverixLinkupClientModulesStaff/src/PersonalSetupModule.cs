/*
 * Plugs the staff personal settings feature into a Prism application. In `RegisterTypes` it
 * resolves the concrete settings service and registers that same object as the
 * `IStaffPersonalSettingsService` instance. In `OnInitialized` it loads the remind settings and
 * adds three entries to the navigation service: a label for the setup group, and two items that
 * open the personal settings and update-password views. Prism calls `RegisterTypes` before
 * `OnInitialized`, and this order matters because `_viewModel` is only assigned in
 * `RegisterTypes`.
 */
using Linkup.Client.StaffPersonalSettings;
using Prism.Events;
using Prism.Modularity;
using Prism.Regions;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Unity;


namespace Melverix.Linkup.Client.Modules.StaffPersonalSettings
{
    public class PersonalSetupModule : IModule
    {
        IRegionManager _regionManager;
        IEventAggregator _eventAggregator;
        IUnityContainer _unityContainer;
        INavigationService _navigationService;
        /// <summary>
        /// Holds the service resolved in `RegisterTypes`, so that `OnInitialized` can reuse the
        /// same object.
        /// </summary>
        StaffPersonalSettingsService _viewModel;



        public PersonalSetupModule(IUnityContainer container,
            IRegionManager regionManager,
            IEventAggregator eventAggregator,
            INavigationService navigationService)
        {
            _unityContainer = container;
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _navigationService = navigationService;
        }

        #region IModule 成员

        public void OnInitialized(Prism.Ioc.IContainerProvider containerProvider)
        {
            // Depends on `RegisterTypes` having already run; without it `_viewModel` would still
            // be null here.
            _viewModel.LoadRemindSettings();
            RegisterNavigation();
        }

        public void RegisterTypes(Prism.Ioc.IContainerRegistry containerRegistry)
        {
            _viewModel = _unityContainer.Resolve<StaffPersonalSettingsService>();
            // Registers the already-resolved object rather than a type mapping. Every later
            // resolution of the interface then gets this same instance, whose remind settings
            // `OnInitialized` loads.
            _unityContainer.RegisterInstance<IStaffPersonalSettingsService>((IStaffPersonalSettingsService)_viewModel);
        }
        #endregion

        private void RegisterNavigation()
        {


            // The tab is registered here without a handler, and the entries below with one.
            _navigationService.Register(TreeToolbarNavigationPath.SetupGroupPath
                 + "<label=" + ShellLanguage.Current.StaffPersonalSettings_MainMenu_StaffPersonalSettings + ">");


            // The path is the group path, then the separator, then "StaffPersonalSettings", then
            // the separator again, then the item name with a localized Header attribute.
            _navigationService.Register(TreeToolbarNavigationPath.SetupGroupPath
                + TreeToolbarNavigationPath.PathSeparator + "StaffPersonalSettings" + TreeToolbarNavigationPath.PathSeparator
                + "PersonalSettings<Header=" + ShellLanguage.Current.StaffPersonalSettings_MainMenu_StaffPersonalSettings + ">", ShowPersonalSetupView);



            _navigationService.Register(TreeToolbarNavigationPath.SetupGroupPath
               + TreeToolbarNavigationPath.PathSeparator + "StaffPersonalSettings" + TreeToolbarNavigationPath.PathSeparator
               + "UpdatePassword<Header=" + ShellLanguage.Current.StaffPersonalSettings_MainMenu_UpdatePassword + ">", ShowUpdatePasswordView);

        }



        /// <summary>
        /// Passed to the navigation service as the handler for the PersonalSettings entry; it opens
        /// the view through its static `ShowInstance`.
        /// </summary>
        private void ShowPersonalSetupView()
        {
            StaffPersonalSettingsView.ShowInstance();
        }

        private void ShowUpdatePasswordView()
        {
            UpdatePasswordView.ShowInstance();
        }
    }
}
