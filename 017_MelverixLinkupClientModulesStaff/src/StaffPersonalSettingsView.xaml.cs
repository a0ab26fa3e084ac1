/*
 * Hosts the staff personal settings as one reusable window that wraps a setup view with two
 * categories: the web and mobile chat greeting pages, and the reminder page. ShowInstance creates
 * the window only when none exists or the last one is no longer loaded, then shows it in its last
 * non-minimized state. Loaded and Closing hand the window to PersonalitySettings to restore and
 * store its position, and Closed disposes both greeting pages.
 */
using Prism.Events;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Languages;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Modules.StaffPersonalSettings
{
    /// <summary>
    /// StaffPersonalSettingsView.xaml 的交互逻辑
    /// </summary>
    public partial class StaffPersonalSettingsView : WindowBase
    {
        /// <summary>
        /// Shared by ShowInstance and replaced by a new window once the old one is no longer
        /// loaded.
        /// </summary>
        private static StaffPersonalSettingsView m_Instance;

        private StaffPersonalSettingsView_WebChatOpeningGreetings _view_WebChatOpeningGreetings;
        private StaffPersonalSettingsView_MobileWebChatOpeningGreetings _view_MobileWebChatOpeningGreetings;

        /// <summary>
        /// Last non-minimized state, applied again on each ShowInstance so a minimized window comes
        /// back normal or maximized as before.
        /// </summary>
        private WindowState _lastState = WindowState.Maximized;

        private StaffPersonalSettingsView()
        {
            InitializeComponent();

            PersonalitySettings.Set(this);

            this._lastState = this.WindowState;

            this.setupView.DefaultTitle = Languages.ShellLanguage.Current.StaffPersonalSettings_StaffPersonalSettingsView_Title;
            this.setupView.DefaultView = new StaffPersonalSettingsView_DefaultView();
            // Closing from the setup view closes the whole window.
            this.setupView.OnClose = this.WindowClose;

            SetupViewArgs initArgs = new SetupViewArgs();

            SetupPageViewCategory category1 = new SetupPageViewCategory();
            category1.Title = Languages.ShellLanguage.Current.StaffPersonalSettings_StaffPersonalSettingsView_PersonalCategory;
            // The greeting pages are kept in fields so Closed can dispose them; the reminder page
            // needs no such handle.
            this._view_WebChatOpeningGreetings = new StaffPersonalSettingsView_WebChatOpeningGreetings { SetupView = this.setupView };
            category1.ViewList.Add(this._view_WebChatOpeningGreetings);
            this._view_MobileWebChatOpeningGreetings = new StaffPersonalSettingsView_MobileWebChatOpeningGreetings { SetupView = this.setupView };
            category1.ViewList.Add(this._view_MobileWebChatOpeningGreetings);
            initArgs.ViewCategoryList.Add(category1);

            SetupPageViewCategory category2 = new SetupPageViewCategory();
            category2.Title = Languages.ShellLanguage.Current.StaffPersonalSettings_StaffPersonalSettingsView_PersonalOperation;
            category2.ViewList.Add(new StaffPersonalSettingsView_Remind { SetupView = this.setupView });
            initArgs.ViewCategoryList.Add(category2);

            // Init runs only after both categories are filled in.
            this.setupView.Init(initArgs);
        }

        private void WindowBase_Loaded(object sender, RoutedEventArgs e)
        {
            PersonalitySettings.SetPostion(this);
            ServiceUnity.EnvironmentService.ShellView.SetOwner(this);
        }

        private void WindowBase_Closing(object sender, CancelEventArgs e)
        {
            PersonalitySettings.Store(this);
        }
        private void WindowBase_Closed(object sender, EventArgs e)
        {
            this._view_WebChatOpeningGreetings.Dispose();
            this._view_MobileWebChatOpeningGreetings.Dispose();
        }
        private void WindowBase_StateChanged(object sender, EventArgs e)
        {
            // Minimizing is ignored, so restoring never applies the minimized state again.
            if (this.WindowState != WindowState.Minimized) this._lastState = this.WindowState;
        }

        public static StaffPersonalSettingsView ShowInstance()
        {
            // A closed WPF window cannot be shown again, so an instance that is no longer loaded
            // is replaced rather than reused.
            if (m_Instance == null || m_Instance != null && !m_Instance.IsLoaded)
            {
                m_Instance = new StaffPersonalSettingsView();
            }
            m_Instance.Show();
            m_Instance.WindowState = m_Instance._lastState;
            m_Instance.Activate();
            return m_Instance;
        }

        public void ShowSetupPage(string name)
        {
            this.setupView.ShowSetupPage(name);
        }
        void WindowClose()
        {
            this.Close();
        }
    }
}
