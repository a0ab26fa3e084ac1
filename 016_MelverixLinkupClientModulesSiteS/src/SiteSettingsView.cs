/*
 * Hosts a settings window that groups the site's setup pages into five titled categories and hands
 * them to the embedded setupView, which then handles display and closing. ShowInstance keeps at
 * most one live window in the static instance field and builds a new one once the previous window
 * is no longer loaded. The six greeting and leave-message pages are kept in fields so that the
 * Closed handler can dispose them; the other pages are referenced only from the category lists.
 * The last non-minimized window state is tracked so that reopening the window restores it.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Prism.Events;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;

namespace Melverix.Linkup.Client.Modules.SiteSettings
{
    /// <summary>
    /// SiteSettingsView.xaml 的交互逻辑
    /// </summary>
    public partial class SiteSettingsView : WindowBase
    {
        private static readonly IEventAggregator eventAggregator = ServiceUnity.EventAggregator;

        /// <summary>
        /// Shared window reused by ShowInstance; it is replaced when the held window is no longer
        /// loaded, such as after it has been closed.
        /// </summary>
        static SiteSettingsView instance;

        /// <summary>
        /// These six pages are the only ones held in fields, because WindowBase_Closed has to
        /// dispose them.
        /// </summary>
        private SiteSettingsView_AutoGreetings siteSettingsView_AutoGreetings;
        private SiteSettingsView_WebChatOpeningGreetings siteSettingsView_WebChatOpeningGreetings;
        private SiteSettingsView_WebLeaveMessage siteSettingsView_WebLeaveMessage;
        private SiteSettingsView_MobileAutoGreetings siteSettingsView_MobileAutoGreetings;
        private SiteSettingsView_MobileWebChatOpeningGreetings siteSettingsView_MobileWebChatOpeningGreetings;
        private SiteSettingsView_MobileWebLeaveMessage siteSettingsView_MobileWebLeaveMessage;

        public SiteSettingsView()
        {
            this.InitializeComponent();
            PersonalitySettings.Set(this);
            // Field initializers run before the constructor body, so this replaces the Maximized
            // default with whatever state PersonalitySettings.Set left on the window. The first
            // ShowInstance then restores that state.
            this.maximizedWindowState = this.WindowState;

            this.setupView.DefaultTitle = ShellLanguage.Current.SiteSettings_SiteSettingsView_Title;
            this.setupView.DefaultView = new SiteSettingsView_DefaultView();
            // The setup view closes the window through this callback, and base.Close raises
            // Closing (which stores settings) and then Closed (which disposes pages).
            this.setupView.OnClose = this.CloseView;

            var viewInitArg = new SetupViewArgs();

            var viewCategory = new SetupPageViewCategory
            {
                Title = ShellLanguage.Current.SiteSettings_SiteSettingsView_Site
            };
            // Each page gets the same setupView so it can reach its host, and pages appear in the
            // order they are added.
            viewCategory.ViewList.Add(new SiteSettingsView_Misc { SetupView = this.setupView });
            viewCategory.ViewList.Add(new SiteSettingsView_CustomerFillInFieldBeforeStart { SetupView = this.setupView });
            viewCategory.ViewList.Add(new SiteSettingsView_FakeCustomerWaitingQueue { SetupView = this.setupView });
            viewCategory.ViewList.Add(new SiteSettingsView_Translation { SetupView = this.setupView });
            viewInitArg.ViewCategoryList.Add(viewCategory);

            var viewCategory2 = new SetupPageViewCategory
            {
                Title = ShellLanguage.Current.SiteSettings_SiteSettingsView_CustomerShared
            };
            viewCategory2.ViewList.Add(new SiteSettingsView_WebChatMisc { SetupView = this.setupView });
            viewCategory2.ViewList.Add(new SiteSettingsView_CustomerUILanguage { SetupView = this.setupView });
            viewCategory2.ViewList.Add(new SiteSettingsView_LeaveMessageContentTemplate { SetupView = this.setupView });
            viewInitArg.ViewCategoryList.Add(viewCategory2);

            var viewCategory3 = new SetupPageViewCategory
            {
                Title = ShellLanguage.Current.SiteSettings_SiteSettingsView_CustomerPC
            };
            viewCategory3.ViewList.Add(new SiteSettingsView_WebChatStyle { SetupView = this.setupView });
            viewCategory3.ViewList.Add(new SiteSettingsView_MiniWebChat { SetupView = this.setupView });
            siteSettingsView_AutoGreetings = new SiteSettingsView_AutoGreetings { SetupView = this.setupView };
            viewCategory3.ViewList.Add(this.siteSettingsView_AutoGreetings);
            siteSettingsView_WebChatOpeningGreetings = new SiteSettingsView_WebChatOpeningGreetings { SetupView = this.setupView };
            viewCategory3.ViewList.Add(this.siteSettingsView_WebChatOpeningGreetings);
            siteSettingsView_WebLeaveMessage = new SiteSettingsView_WebLeaveMessage { SetupView = this.setupView };
            viewCategory3.ViewList.Add(this.siteSettingsView_WebLeaveMessage);
            viewInitArg.ViewCategoryList.Add(viewCategory3);

            var viewCategory4 = new SetupPageViewCategory
            {
                Title = ShellLanguage.Current.SiteSettings_SiteSettingsView_CustomerMobile
            };
            viewCategory4.ViewList.Add(new SiteSettingsView_MobileWebChatStyle { SetupView = this.setupView });
            viewCategory4.ViewList.Add(new SiteSettingsView_MobileMiniWebChat { SetupView = this.setupView });
            siteSettingsView_MobileAutoGreetings = new SiteSettingsView_MobileAutoGreetings { SetupView = this.setupView };
            viewCategory4.ViewList.Add(this.siteSettingsView_MobileAutoGreetings);
            siteSettingsView_MobileWebChatOpeningGreetings = new SiteSettingsView_MobileWebChatOpeningGreetings { SetupView = this.setupView };
            viewCategory4.ViewList.Add(this.siteSettingsView_MobileWebChatOpeningGreetings);
            siteSettingsView_MobileWebLeaveMessage = new SiteSettingsView_MobileWebLeaveMessage { SetupView = this.setupView };
            viewCategory4.ViewList.Add(this.siteSettingsView_MobileWebLeaveMessage);
            viewInitArg.ViewCategoryList.Add(viewCategory4);

            var viewCategory5 = new SetupPageViewCategory
            {
                Title = ShellLanguage.Current.SiteSettings_SiteSettingsView_StaffClient
            };
            viewCategory5.ViewList.Add(new SiteSettingsView_WebPagePlugIn { SetupView = this.setupView });
            viewInitArg.ViewCategoryList.Add(viewCategory5);

            // Init receives the arguments only after all five categories are filled.
            this.setupView.Init(viewInitArg);
        }

        void View_Loaded(object sender, RoutedEventArgs e)
        {
            // On load the stored position is applied, and the shell view is made owner of this
            // window.
            PersonalitySettings.SetPostion(this);
            ServiceUnity.EnvironmentService.ShellView.SetOwner(this);
        }

        WindowState maximizedWindowState = WindowState.Maximized;

        void WindowBase_StateChanged(object sender, EventArgs e)
        {
            // Minimized is skipped because ShowInstance writes this value back into WindowState,
            // so the window reopens normal or maximized rather than minimized.
            if (this.WindowState != WindowState.Minimized) this.maximizedWindowState = this.WindowState;
        }


        void WindowBase_Closing(object sender, CancelEventArgs e)
        {
            // Stores this window's personality settings each time closing starts, which comes
            // before Closed disposes the pages.
            PersonalitySettings.Store(this);
        }
        void WindowBase_Closed(object sender, EventArgs e)
        {
            // Only the six pages held in fields are disposed here; the other pages in the category
            // lists are not.
            siteSettingsView_AutoGreetings.Dispose();
            siteSettingsView_WebChatOpeningGreetings.Dispose();
            siteSettingsView_WebLeaveMessage.Dispose();

            siteSettingsView_MobileAutoGreetings.Dispose();
            siteSettingsView_MobileWebChatOpeningGreetings.Dispose();
            siteSettingsView_MobileWebLeaveMessage.Dispose();
        }

        public static void ShowInstance()
        {
            // A closed WPF window cannot be shown again and reports IsLoaded as false, so a new
            // window is built in that case. A window that is still open is reused and brought
            // forward.
            if (instance is null || instance != null && !instance.IsLoaded)
                instance = new SiteSettingsView();

            instance.Show();
            // Restores the last non-minimized state. For example, a window that was minimized
            // while maximized comes back maximized.
            instance.WindowState = instance.maximizedWindowState;
            instance.Activate();
        }

        void CloseView()
        {
            base.Close();
        }
    }
}
