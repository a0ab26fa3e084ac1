/*
 * Boots the Prism/Unity WPF client and hosts its app-wide handlers. The constructor sets the JSON
 * and TLS defaults. The Prism overrides then register the mapper and the shared services as single
 * instances, add a TabControl region adapter and load modules from configuration. CreateShell
 * blocks on a login dialog. OnStartup then hooks the unhandled-exception handlers and applies the
 * saved skin, and OnExit logs the staff member out. A row mouse-down handler and the skin loader
 * are public so XAML can use them.
 */
using AutoMapper;
using AutoMapper.Configuration;
using CommonServiceLocator;
using LinkupMappings;
using Microsoft.Win32;
using Navigation;
using Navigation.Adapters;
using Prism.Events;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Regions;
using Prism.Unity;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Service;
using Melverix.Linkup.Common;
using Shell.Regions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace Melverix.Linkup.Client.Shell
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : PrismApplication
    {
        /// <summary>
        /// Taken from ServiceUnity in RegisterRequiredTypes, which runs before RegisterTypes
        /// publishes through it.
        /// </summary>
        private IEventAggregator _eventAggregator;
        /// <summary>
        /// Set in OnStartup and used again in OnExit for the logout.
        /// </summary>
        private LocalContextService _localContextService;

        public App()
        {
            // The lambda is evaluated on each ServiceLocator.Current access, not here, so
            // Container only has to exist by the first lookup.
            ServiceLocator.SetLocatorProvider(() => Container.Resolve<IServiceLocator>());
            var setting = new Newtonsoft.Json.JsonSerializerSettings();
            // Every call returns the same settings object, so all default serializers share
            // camel-case names and the fixed date format.
            Newtonsoft.Json.JsonConvert.DefaultSettings = () =>
            {
                setting.DateFormatHandling = Newtonsoft.Json.DateFormatHandling.MicrosoftDateFormat;
                setting.DateFormatString = "yyyy-MM-dd HH:mm:ss.fff";
                setting.ContractResolver = new Newtonsoft.Json.Serialization.CamelCasePropertyNamesContractResolver();
                return setting;
            };
            ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
            ServicePointManager.ServerCertificateValidationCallback += ServerCertificateValidationCallback;
        }

        /// <summary>
        /// Accepts a server certificate only when the SSL policy reports no errors of any kind.
        /// </summary>
        private bool ServerCertificateValidationCallback(System.Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        protected override void ConfigureServiceLocator()
        {
            base.ConfigureServiceLocator();
        }
        protected override void RegisterRequiredTypes(IContainerRegistry containerRegistry)
        {
            base.RegisterRequiredTypes(containerRegistry);
            // This must run before RegisterTypes, because that method publishes
            // RegisterTypesDoneEvent through this aggregator.
            _eventAggregator = ServiceUnity.EventAggregator;
        }
        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            //Global
            RunEnvironment.ContainerRegistry = containerRegistry;
            RunEnvironment.ContainerProvider = this.Container;
            //registers mapper
            var expr = new MapperConfigurationExpression();
            // LinkupMappingProfile supplies the maps, and the built IMapper is registered as one
            // shared instance.
            expr.AddProfile(new LinkupMappingProfile());
            var config = new MapperConfiguration(expr);
            var mapper = config.CreateMapper();
            containerRegistry.RegisterInstance<IMapper>(mapper);
            //Application Settings Service
            containerRegistry.RegisterInstance<IApplicationSettingsService>(ApplicationSettingsFactory.GetInstance());
            //Navigation Strip
            var navigationStrip = this.Container.Resolve<NavigationStripView>();
            containerRegistry.RegisterInstance<INavigationHost>(navigationStrip);
            containerRegistry.RegisterInstance<INavigationService>(this.Container.Resolve<NavigationServiceAdapter>());
            containerRegistry.RegisterInstance<ConfigurationService>(this.Container.Resolve<ConfigurationService>());
            containerRegistry.RegisterInstance<EnvironmentService>(this.Container.Resolve<EnvironmentService>());
            containerRegistry.RegisterInstance<ApiRequestService>(this.Container.Resolve<ApiRequestService>());
            containerRegistry.RegisterInstance<TranslationService>(this.Container.Resolve<TranslationService>());
            containerRegistry.RegisterInstance<SessionContextService>(this.Container.Resolve<SessionContextService>());
            containerRegistry.RegisterInstance<LocalContextService>(this.Container.Resolve<LocalContextService>());
            containerRegistry.RegisterInstance<ResourcesService>(this.Container.Resolve<ResourcesService>());
            containerRegistry.RegisterInstance<InitializeService>(this.Container.Resolve<InitializeService>());
            containerRegistry.RegisterInstance<StaffContextService>(this.Container.Resolve<StaffContextService>());
            containerRegistry.RegisterInstance<CustomerContextService>(this.Container.Resolve<CustomerContextService>());
            containerRegistry.RegisterInstance<SkillGroupService>(this.Container.Resolve<SkillGroupService>());
            //register console service
            containerRegistry.RegisterInstance<IConsoleService>(Melverix.Linkup.Client.Console.ConsoleService.Instance);
            //publish registered types
            this._eventAggregator.GetEvent<RegisterTypesDoneEvent>().Publish();
        }
        protected override void ConfigureRegionAdapterMappings(RegionAdapterMappings regionAdapterMappings)
        {
            base.ConfigureRegionAdapterMappings(regionAdapterMappings);
            // Adds to the default adapters, so TabControls in XAML can host Prism regions.
            regionAdapterMappings.RegisterMapping(typeof(TabControl), this.Container.Resolve<TabControlRegionAdapter>());
        }
        protected override IModuleCatalog CreateModuleCatalog()
        {
            // Module definitions are read from the application configuration file rather than
            // declared in code.
            return new ConfigurationModuleCatalog();
        }
        protected override void OnStartup(StartupEventArgs e)
        {
            // The Prism base runs the container setup and CreateShell, including the login dialog,
            // before the lines below execute.
            base.OnStartup(e);
            Application.Current.DispatcherUnhandledException += CurrentDispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;
            _localContextService = ServiceUnity.LocalContextService;
            // Loads the skin stored in the local context. Because of the call order above, it is
            // applied after the shell already exists.
            ApplySkin(_localContextService.SkinUri);//Skin
        }
        protected override Window CreateShell()
        {
            //Login
            var shell = this.Container.Resolve<Shell>();
            var LoginView = this.Container.Resolve<LoginView>();
            var result = LoginView.ShowDialog();
            if (!result.HasValue || !result.Value)
            {
                // A false or null dialog result, for example a closed or cancelled login window,
                // ends the process immediately with code 0.
                System.Environment.Exit(0);
            }
            return shell;
        }
        protected override void InitializeShell(Window shell)
        {
            base.InitializeShell(shell);
        }

        /// <summary>
        /// app exit
        /// </summary>
        /// <param name="e"></param>
        protected override void OnExit(ExitEventArgs e)
        {
            // Logs out with the ExitApplication reason unless RunEnvironment.RepetitionLogging is
            // set.
            if (!RunEnvironment.RepetitionLogging)
                _localContextService.Logout(StaffLogoutedType.ExitApplication);
            base.OnExit(e);
        }

        private void QueryLinkupMedias()
        {
        }

        /// <summary>
        /// loading Application shell skin
        /// </summary>
        /// <param name="uri"></param>
        public void ApplySkin(string uri)
        {
            // The path must be a relative pack-style component URI that loads as a
            // ResourceDictionary.
            var skinUri = new Uri(uri, UriKind.Relative);
            var skinRd = Application.LoadComponent(skinUri) as ResourceDictionary;
            Collection<ResourceDictionary> dictionaries = this.Resources.MergedDictionaries;
            // Clearing before adding leaves exactly one merged dictionary, so a new skin replaces
            // the previous one instead of stacking on it.
            if (dictionaries.Count > 0)
                dictionaries.Clear();
            dictionaries.Add(skinRd);
        }
        /// <summary>
        /// loop through visual tree from object upwards
        /// { 
        /// if "the object" is desired type, return the object 
        /// }
        /// </summary>
        private DependencyObject GetVisualParent(DependencyObject obj, Type type)
        {
            DependencyObject dp = VisualTreeHelper.GetParent(obj);
            // Matches the exact runtime type, not derived types, and otherwise recurses one level
            // up the visual tree per call.
            if (dp.GetType() == type) return dp;
            else return GetVisualParent(dp, type);
        }
        /// <summary>
        /// Implement multi-seleciton for a DataGrid
        /// </summary>
        public void dataGridRow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            DataGridRow row = sender as DataGridRow;
            if (row == null) return;
            DataGrid dg = (DataGrid)GetVisualParent(row, typeof(DataGrid));
            // With Ctrl held, the click toggles only the clicked row and leaves the other
            // selections alone.
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                row.IsSelected = !row.IsSelected;
                dg.Focus();
            }
            else
            {
                // Copies the selection first, because deselecting rows below would change
                // SelectedItems during the loop.
                List<object> list = dg.SelectedItems.Cast<object>().ToList();
                List<DataGridRow> selectedRows = new List<DataGridRow>();
                foreach (object item in list)
                {
                    DataRowView rv = item as DataRowView;
                    // Only DataRowView items are collected, and the loop stops at the first item
                    // of any other type.
                    if (rv == null) { break; }
                    // ContainerFromItem yields null for rows that have no generated container, so
                    // such items keep their selection.
                    DataGridRow dgr = dg.ItemContainerGenerator.ContainerFromItem(rv) as DataGridRow;
                    if (dgr != null) selectedRows.Add(dgr);
                }
                if (selectedRows.Count == 0)
                {
                    row.IsSelected = true;
                    dg.Focus();
                }
                else
                {
                    // With rows A and B selected, a plain click on C clears A and B and selects C,
                    // so C ends as the only selected row.
                    foreach (DataGridRow dgr in selectedRows) dgr.IsSelected = false;
                    row.IsSelected = true;
                    dg.Focus();
                }
            }
        }
        /// <summary>
        /// Current Thread
        /// </summary>
        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = e.ExceptionObject as Exception;
            // IndexOf returns 0 when the message starts with "PropertyGrid", and that case is not
            // skipped. Only later occurrences return early.
            if (ex.Message.IndexOf("PropertyGrid") > 0)
            {
                return;
            }
            // Records the exception through RunEnvironment before the user sees the dialog.
            RunEnvironment.CreateClientException(ex);
            if (ex != null)
            {
                MessageBox.Show("系统发现一个未处理错误,系统即将退出,请联系系统管理员。错误:" + ExceptionHelper.GetMessageAndStackTrace(ex));
            }
            else
            {
                MessageBox.Show("系统发现一个未处理错误,系统即将退出,请联系系统管理员。");
            }
        }
        /// <summary>
        /// WPF主程序
        /// </summary>
        private void CurrentDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Marking the exception handled keeps the UI thread running, so dispatcher errors
            // produce a message box instead of ending the application.
            e.Handled = true;
            if (e.Exception.Message.IndexOf("PropertyGrid") > 0)
            {
                return;
            }
            RunEnvironment.CreateClientException(e.Exception);
            // The dialog text includes the message and stack trace from ExceptionHelper.
            string errorMessage = ExceptionHelper.GetMessageAndStackTrace(e.Exception);
            MessageBox.Show(errorMessage);
        }
    }
}
