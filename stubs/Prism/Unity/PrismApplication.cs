// A small stand-in for the Prism library's PrismApplication over Unity (Prism.Unity), written for
// this project. Start-up runs in OnStartup (the container does not exist before), in this order:
// CreateContainerExtension, CreateModuleCatalog, RegisterRequiredTypes, RegisterTypes,
// ConfigureServiceLocator, ConfigureRegionAdapterMappings, CreateShell, region manager set on the
// shell and its regions made, InitializeShell, modules initialized, OnInitialized (shows the shell).
using System.Windows;
using CommonServiceLocator;
using Prism.Events;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Regions;

namespace Prism.Unity
{
    public abstract class PrismApplication : Application
    {
        private IContainerExtension containerExtension;
        private IModuleCatalog moduleCatalog;

        public IContainerProvider Container => containerExtension;

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            Initialize();
        }

        protected virtual void Initialize()
        {
            containerExtension = CreateContainerExtension();
            moduleCatalog = CreateModuleCatalog();
            RegisterRequiredTypes(containerExtension);
            RegisterTypes(containerExtension);
            ConfigureServiceLocator();
            ConfigureRegionAdapterMappings(containerExtension.Resolve<RegionAdapterMappings>());

            var shell = CreateShell();
            if (shell != null)
            {
                RegionManager.SetRegionManager(shell, containerExtension.Resolve<IRegionManager>());
                RegionManager.UpdateRegions();
                InitializeShell(shell);
            }
            InitializeModules();
            OnInitialized();
        }

        protected virtual IContainerExtension CreateContainerExtension()
        {
            return new UnityContainerExtension();
        }

        /// <summary>
        /// Abstract in this stub, so every app must supply its own catalog. In Prism this method is
        /// virtual and returns an empty default catalog.
        /// </summary>
        protected abstract IModuleCatalog CreateModuleCatalog();

        /// <summary>The container itself, the module catalog, the event aggregator, the region
        /// manager, the region adapter mappings and ServiceLocator's adapter.</summary>
        protected virtual void RegisterRequiredTypes(IContainerRegistry containerRegistry)
        {
            var unity = ((UnityContainerExtension)containerExtension).Instance;
            containerRegistry.RegisterInstance<IContainerExtension>(containerExtension);
            containerRegistry.RegisterInstance<IContainerProvider>(containerExtension);
            containerRegistry.RegisterInstance<IContainerRegistry>(containerExtension);
            containerRegistry.RegisterInstance<IModuleCatalog>(moduleCatalog);
            containerRegistry.RegisterSingleton(typeof(IEventAggregator), typeof(EventAggregator));
            containerRegistry.RegisterSingleton(typeof(IRegionManager), typeof(RegionManager));
            containerRegistry.RegisterSingleton(typeof(IRegionBehaviorFactory), typeof(RegionBehaviorFactory));
            containerRegistry.RegisterSingleton(typeof(RegionAdapterMappings), typeof(RegionAdapterMappings));
            containerRegistry.RegisterInstance<IServiceLocator>(new UnityServiceLocatorAdapter(unity));
        }

        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);

        protected virtual void ConfigureServiceLocator()
        {
            ServiceLocator.SetLocatorProvider(() => containerExtension.Resolve<IServiceLocator>());
        }

        protected virtual void ConfigureRegionAdapterMappings(RegionAdapterMappings regionAdapterMappings)
        {
            // Only ContentControl and ItemsControl get adapters in this stub, while Prism also
            // maps Selector to a SelectorRegionAdapter. Here a Selector region falls to the
            // ItemsControl adapter through the base-type walk in GetMapping.
            regionAdapterMappings.RegisterMapping(typeof(System.Windows.Controls.ContentControl), containerExtension.Resolve<ContentControlRegionAdapter>());
            regionAdapterMappings.RegisterMapping(typeof(System.Windows.Controls.ItemsControl), containerExtension.Resolve<ItemsControlRegionAdapter>());
        }

        protected abstract Window CreateShell();

        protected virtual void InitializeShell(Window shell)
        {
            MainWindow = shell;
        }

        protected virtual void InitializeModules()
        {
            ModuleInitializer.InitializeModules(moduleCatalog, containerExtension);
        }

        protected virtual void OnInitialized()
        {
            MainWindow?.Show();
        }
    }
}
