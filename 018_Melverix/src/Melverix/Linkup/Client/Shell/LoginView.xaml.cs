/*
 * Runs the login window's staged startup: a client version check, an API contract version check
 * and a WebView2 runtime check, then credential entry, login, initialization, session connect and
 * data synchronization. A busy cover over the main grid shows each stage's text and, on failure,
 * one of four prebuilt buttons (retry, retry connect, update, install). Background calls run in
 * Task.Run, and each continuation moves back onto the UI dispatcher before it touches controls.
 * Later stages are driven by Prism events subscribed in the constructor, and every subscription
 * token is released in OnClosed.
 */
using AutoMapper;
using Prism.Events;
using Prism.Ioc;
using Melverix.Linkup.Client.Console;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Common;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Server.Models.Dto;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Net.Http;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Newtonsoft.Json;
using Microsoft.Web.WebView2.Core;
using System.Threading.Tasks;

namespace Melverix.Linkup.Client.Shell
{
    public partial class LoginView : Window
    {
        /// <summary>
        /// Service references are read from ServiceUnity once, when the window object is
        /// constructed.
        /// </summary>
        private ConfigurationService m_configurationService = ServiceUnity.ConfigurationService;
        private IEventAggregator m_eventAggregator = ServiceUnity.EventAggregator;
        /// <summary>
        /// Each token is kept so OnClosed can unsubscribe it. StaffLoginedEvent has two tokens
        /// because it has two handlers, one on the UI thread and one on a background thread.
        /// </summary>
        private Prism.Events.SubscriptionToken m_ApiAddressUpdatedEventToken;
        private Prism.Events.SubscriptionToken m_SocketErrorEventToken;
        private Prism.Events.SubscriptionToken m_SocketDisconnectedToken;
        private Prism.Events.SubscriptionToken m_SocketConnectedToken;
        private Prism.Events.SubscriptionToken m_ConnectedEventToken;
        private Prism.Events.SubscriptionToken m_ConnectRefusedEventToken;
        private Prism.Events.SubscriptionToken m_LoginedEventToken;
        private Prism.Events.SubscriptionToken m_StaffLoginedEventToken_Task;
        private Prism.Events.SubscriptionToken m_InitializeEventToken;
        private Prism.Events.SubscriptionToken m_InitializeCompleteEventToken;
        private Prism.Events.SubscriptionToken m_SynchronizeEventToken;
        private Prism.Events.SubscriptionToken m_SynchronizeErrorEventToken;
        private Prism.Events.SubscriptionToken m_SynchronizeCompleteEventToken;

        private LocalContextService m_localContextService = ServiceUnity.LocalContextService;
        private InitializeService m_initializeService = ServiceUnity.InitializeService;

        /// <summary>
        /// Bound as DataContext in InitializeLoginArea. Login overwrites Password with a hash of
        /// the typed password before the model is sent.
        /// </summary>
        private StaffLoginArgs m_model = new StaffLoginArgs();
        /// <summary>
        /// Wraps mainGrid. IsBusy, Text, Animation and ChildContent are set together at each stage
        /// to show progress or a failure.
        /// </summary>
        private BusyCoverAdapter m_busyCover;
        /// <summary>
        /// These four buttons are built once in the constructor and reused by assigning one of them
        /// to the busy cover's ChildContent.
        /// </summary>
        private Button m_btnRetry = new Button();
        private Button m_btnRetryConnect = new Button();
        private Button m_btnUpdate = new Button();
        private Button m_btnInstall = new Button();
        /// <summary>
        /// Filled in OnLoaded and compared as a plain string with the published version, so any
        /// difference counts as a new version.
        /// </summary>
        private String m_hostVersion = String.Empty;
        /// <summary>
        /// Becomes true only when InitializeWebView2 reaches the end of its try block.
        /// QueryProtocolVersion reads it to decide whether to show the login area.
        /// </summary>
        private Boolean m_isInitializeWebView2 = false;
        private String m_webView2Version = String.Empty;

        /// <summary>
        /// Holds the fixed-runtime folder path checked on Windows 7. It is shown in the error text
        /// when that folder is missing.
        /// </summary>
        private String m_webView2FixedVersionDirectory = null;
        /// <summary>
        /// Holds the last WebView2 start-up exception message and is reset to null on success. An
        /// empty value on Windows 7 means the runtime folder was missing rather than failing to
        /// load.
        /// </summary>
        private String m_webView2RuntimeErrorMessage = null;

        /// <summary>
        /// Starts with the website panel visible and the login fields, the remember-account box and
        /// the login button hidden. They stay hidden until every version and runtime check in
        /// QueryProtocolVersion passes.
        /// </summary>
        public LoginView()
        {
            this.InitializeComponent();
            this.gridWebSite.Visibility = Visibility.Visible;
            this.gridModifyApiAddress.Visibility = Visibility.Collapsed;
            this.txtWhatIsSitecode.Visibility = Visibility.Visible;
            this.txtHowToModifyApiAddress.Visibility = Visibility.Visible;
            this.gridLoginArea.Visibility = Visibility.Collapsed;
            this.gridRemeberAccount.Visibility = Visibility.Collapsed;
            this.btnLogin.Visibility = Visibility.Collapsed;
            // All event subscriptions are made here, on the UI thread, before OnLoaded starts the
            // version check chain that eventually causes them to be published.
            this.ApiAddressUpdatedEventSubscribe();
            // The cover is styled flat and white so that it replaces the main grid's content while
            // a stage is running.
            this.m_busyCover = new BusyCoverAdapter(this.mainGrid);
            this.m_busyCover.MaskerBackgroundBrush = System.Windows.Media.Brushes.White;
            this.m_busyCover.ShadowEffect = false;
            this.m_busyCover.ContainerBorderThickness = new System.Windows.Thickness(0);
            this.m_btnRetry.Height = 26;
            this.m_btnRetry.Margin = new Thickness(0, 15, 0, 0);
            this.m_btnRetry.Padding = new Thickness(15, 0, 15, 0);
            this.m_btnRetry.Content = ShellLanguage.Current.Shell_LoginView_Retry;
            this.m_btnRetry.Click += new RoutedEventHandler(BtnRetry_Click);
            this.m_btnRetryConnect.Height = 26;
            this.m_btnRetryConnect.Margin = new Thickness(0, 15, 0, 0);
            this.m_btnRetryConnect.Padding = new Thickness(15, 0, 15, 0);
            this.m_btnRetryConnect.Content = ShellLanguage.Current.Shell_LoginView_Retry;
            this.m_btnRetryConnect.Click += BtnRetryConnect_Click;
            this.m_btnUpdate.Height = 26;
            this.m_btnUpdate.Margin = new Thickness(0, 15, 0, 0);
            this.m_btnUpdate.Padding = new Thickness(15, 0, 15, 0);
            this.m_btnUpdate.Content = ShellLanguage.Current.Shell_LoginView_Update;
            this.m_btnUpdate.Click += new RoutedEventHandler(BtnUpdate_Click);
            this.m_btnInstall.Height = 26;
            this.m_btnInstall.Margin = new Thickness(0, 15, 0, 0);
            this.m_btnInstall.Padding = new Thickness(15, 0, 15, 0);
            this.m_btnInstall.Content = ShellLanguage.Current.Shell_LoginView_Install;
            // On Windows 7 the install button launches the upgrader from the Upgrader_Win7 folder.
            // On other systems it runs a bundled WebView2 bootstrapper, or opens the download link
            // when no bootstrapper is present.
            if (AppEnvironment.IsWin7)
            {
                this.m_btnInstall.Click += new RoutedEventHandler(BtnInstallForWin7_Click);
            }
            else
            {
                this.m_btnInstall.Click += (senderRetry, eRetry) =>
                {
                    try
                    {
                        // The installer is looked up next to the executable. If it is absent, the
                        // link is handed to Process.Start and the application keeps running.
                        String installerPath = Path.Combine(AppEnvironment.StartupPath, "MicrosoftEdgeWebview2Setup.exe");
                        if (File.Exists(installerPath) == false)
                        {
                            Process.Start(new ProcessStartInfo("https://go.microsoft.com/fwlink/p/?LinkId=2124703"));
                            return;
                        }
                        // After the installer starts, the application shuts down. The user starts
                        // it again once the runtime is installed.
                        Process.Start(installerPath);
                        Application.Current.Shutdown();
                    }
                    catch (Exception exp)
                    {
                        MessageBox.Show(exp.Message, "Notice", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                };
            }
        }

        /// <summary>
        /// Shows the product version and the connect mode, opens the diagnostic console when
        /// Diagnosis is set, then begins the check chain.
        /// </summary>
        private void OnLoaded(Object sender, RoutedEventArgs e)
        {
            this.m_hostVersion = ServiceUnity.EnvironmentService.GetProductVersion();
            this.txtVersion.Text = this.m_hostVersion;
            // Only the exact string "http" selects the HTTP label. Any other value, including
            // null, is shown as TCP, matching the session choice made after initialization.
            if (this.m_configurationService.ConnectMode == "http")
            {
                this.txtConnectMode.Text = ShellLanguage.Current.ConnectMode_HTTP;
            }
            else
            {
                this.txtConnectMode.Text = ShellLanguage.Current.ConnectMode_TCP;
            }
            if (AppConfigUnity.Diagnosis)
            {
                var consoleView = new ConsoleView();
                consoleView.Show();
            }
            this.QueryPublishedClientVersion();
        }

        /// <summary>
        /// If no staff member is in the local context, the window was closed before login finished,
        /// so the whole application is shut down at Send priority.
        /// </summary>
        private void OnClosed(Object sender, EventArgs e)
        {
            if (this.m_localContextService.Staff == null)
            {
                if (Application.Current != null)
                {
                    Application.Current.Dispatcher.BeginInvokeShutdown(DispatcherPriority.Send);
                }
            }
            // All thirteen tokens are unsubscribed so the aggregator no longer calls handlers on
            // this closed window.
            this.m_eventAggregator.GetEvent<ApiAddressUpdatedEvent>().Unsubscribe(this.m_ApiAddressUpdatedEventToken);
            this.m_eventAggregator.GetEvent<SocketErrorEvent>().Unsubscribe(this.m_SocketErrorEventToken);
            this.m_eventAggregator.GetEvent<SocketDisconnected>().Unsubscribe(this.m_SocketDisconnectedToken);
            this.m_eventAggregator.GetEvent<SocketConnected>().Unsubscribe(this.m_SocketConnectedToken);
            this.m_eventAggregator.GetEvent<ConnectedEvent>().Unsubscribe(this.m_ConnectedEventToken);
            this.m_eventAggregator.GetEvent<ConnectRefusedEvent>().Unsubscribe(this.m_ConnectRefusedEventToken);
            this.m_eventAggregator.GetEvent<StaffLoginedEvent>().Unsubscribe(this.m_LoginedEventToken);
            this.m_eventAggregator.GetEvent<StaffLoginedEvent>().Unsubscribe(this.m_StaffLoginedEventToken_Task);
            this.m_eventAggregator.GetEvent<InitializeEvent>().Unsubscribe(this.m_InitializeEventToken);
            this.m_eventAggregator.GetEvent<InitializeCompleteEvent>().Unsubscribe(this.m_InitializeCompleteEventToken);
            this.m_eventAggregator.GetEvent<SynchronizeEvent>().Unsubscribe(this.m_SynchronizeEventToken);
            this.m_eventAggregator.GetEvent<LoaderSynchronizeErrorEvent>().Unsubscribe(this.m_SynchronizeErrorEventToken);
            this.m_eventAggregator.GetEvent<LoaderSynchronizeCompleteEvent>().Unsubscribe(this.m_SynchronizeCompleteEventToken);
        }

        /// <summary>
        /// When the cover is hidden, Enter on the site code starts a login. When the cover is
        /// showing, Enter only hides it and does not cancel any background step already running.
        /// </summary>
        private void OnSiteCodeKeyUp(Object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (this.m_busyCover.IsBusy == false)
                {
                    this.BtnLogin_Click(null, null);
                }
                else if (this.m_busyCover.IsBusy == true)
                {
                    // Hiding the cover uncovers whatever panels are currently visible; no check or
                    // login state is reset.
                    this.m_busyCover.IsBusy = false;
                }
            }
        }

        /// <summary>
        /// Enter in any other input field submits the form in the same way as clicking the login
        /// button.
        /// </summary>
        private void OnInputKeyUp(Object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                this.BtnLogin_Click(null, null);
            }
        }

        /// <summary>
        /// Clears the password error marker, then sets it again if the password is empty. This runs
        /// before UpdateSource so that binding errors and the password error show together.
        /// PasswordBox text is not bound, which is why it is checked separately.
        /// </summary>
        private void BtnLogin_Click(Object sender, RoutedEventArgs e)
        {
            this.txtPassword.ToolTip = null;
            this.ellipse.Visibility = Visibility.Collapsed;
            if (String.IsNullOrEmpty(this.txtPassword.Password) == true)
            {
                this.txtPassword.ToolTip = ShellLanguage.Current.Shell_LoginView_PasswordIsRequired;
                this.ellipse.Visibility = Visibility.Visible;
            }
            // UpdateSource pushes the form's bindings into m_model; a false result stops the
            // login.
            if (UIReflectionHelper.UpdateSource(this) == false)
            {
                return;
            }
            if (String.IsNullOrEmpty(this.txtPassword.Password) == true)
            {
                return;
            }
            this.Login();
        }

        private void BtnCancelClick(Object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copy, cut and paste are blocked by marking these commands handled before the text box
        /// can run them.
        /// </summary>
        private void TextBoxCommand(Object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Command == ApplicationCommands.Copy || e.Command == ApplicationCommands.Cut || e.Command == ApplicationCommands.Paste)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The sender is expected to be a Hyperlink. Its absolute URI is passed to Process.Start,
        /// and any failure is shown in a message box.
        /// </summary>
        private void BtnHyperlink_RequestNavigate(object sender, RoutedEventArgs e)
        {
            var link = sender as System.Windows.Documents.Hyperlink;
            try
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(link.NavigateUri.AbsoluteUri));
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "Notice", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void BtnClose_Click(Object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// The dialog's result is not checked here. A changed address reaches this window through
        /// the ApiAddressUpdatedEvent handler, which re-runs the version check.
        /// </summary>
        private void BtnModifyApiAddress_Click(Object sender, RoutedEventArgs e)
        {
            var view = new UpdateApiAddressView();
            view.ShowDialog();
        }

        private void BtnModifyConnectMode_Click(Object sender, RoutedEventArgs e)
        {
            var view = new UpdateConnectModeView();
            var result = view.ShowDialog();
            // ShowDialog returns a nullable bool, so only an explicit true refreshes the connect
            // mode label.
            if (result != null && result == true)
            {
                if (this.m_configurationService.ConnectMode == "http")
                {
                    this.txtConnectMode.Text = ShellLanguage.Current.ConnectMode_HTTP;
                }
                else
                {
                    this.txtConnectMode.Text = ShellLanguage.Current.ConnectMode_TCP;
                }
            }
        }

        /// <summary>
        /// Confirming a new language starts the startup executable from the base directory and then
        /// shuts this instance down, so the client restarts through that executable.
        /// </summary>
        private void BtnModifyLanguage_Click(object sender, RoutedEventArgs e)
        {
            var view = new UpdateLanguageView();
            var result = view.ShowDialog();
            if (result != null && result == true)
            {
                Process process = new Process();
                process.StartInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Melverix.Linkup.Client.Startup.exe");
                process.StartInfo.UseShellExecute = false;
                process.Start();
                Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// Proves that a WebView2 runtime can be loaded by creating the control's core once.
        /// Failures are recorded in m_webView2RuntimeErrorMessage instead of being thrown.
        /// </summary>
        private async Task InitializeWebView2()
        {
            try
            {
                // If the control already has a core, creation is skipped, but the control is still
                // disposed and the flag is set below.
                if (webView.CoreWebView2 == null)
                {
                    // The browser user data folder sits under the local application data folder,
                    // so it lives outside the install directory.
                    String userDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WebView2-LinkupIm");
                    CoreWebView2Environment webView2Environment;

                    // 如果存在 WebView2Runtime-Win7 文件夹，则使用独立运行时
                    if (AppEnvironment.IsWin7)
                    {
                        // On Windows 7 a fixed-version runtime folder is required. If it is
                        // missing, the method returns early with the flag still false and the
                        // error message unchanged.
                        m_webView2FixedVersionDirectory = Path.Combine(AppEnvironment.StartupPath, "WebView2Runtime-Win7");
                        if (Directory.Exists(m_webView2FixedVersionDirectory) == false)
                        {
                            return;
                        }
                        webView2Environment = await CoreWebView2Environment.CreateAsync(m_webView2FixedVersionDirectory, userDataFolder);
                    }
                    else
                    {
                        // Passing no browser folder selects the runtime installed on the machine.
                        // If none is installed, the awaits below throw and the catch records the
                        // message.
                        webView2Environment = await CoreWebView2Environment.CreateAsync(userDataFolder: userDataFolder);
                    }

                    await webView.EnsureCoreWebView2Async(webView2Environment);

                    // The browser version string is read only after EnsureCoreWebView2Async has
                    // completed, because CoreWebView2 is null before then.
                    this.m_webView2Version = webView.CoreWebView2.Environment.BrowserVersionString;

                    webView.CoreWebView2.ProcessFailed += WebView_ProcessFailed;

                    userDataFolder = null;
                    webView2Environment = null;
                }
                // The control is disposed once the runtime has loaded, and the success state is
                // set only after the dispose call.
                webView.Dispose();
                m_isInitializeWebView2 = true;
                m_webView2RuntimeErrorMessage = null;
            }
            catch (Exception exp)
            {
                // Only the message is kept. On Windows 7 it replaces the missing-folder text in
                // QueryProtocolVersion.
                m_webView2RuntimeErrorMessage = exp.Message;
            }
        }

        /// <summary>
        /// Builds a report from the failed process's kind, reason, exit code and description,
        /// passes it to RunEnvironment.CreateClientException and shows it to the user.
        /// </summary>
        private void WebView_ProcessFailed(object sender, CoreWebView2ProcessFailedEventArgs e)
        {
            var message = "Process failed" + Environment.NewLine;
            message += $"Kind: {e.ProcessFailedKind}";
            message += $"Reason: {e.Reason}";
            message += $"ExitCode: {e.ExitCode}";
            message += $"Description {e.ProcessDescription}";
            RunEnvironment.CreateClientException(message);
            MessageBox.Show(message, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// Handlers that touch controls use ThreadOption.UIThread. The ConnectedEvent handler only
        /// republishes an event, so it runs on the publisher's thread. StaffLoginedEvent's second
        /// handler runs LoaderSynchronizer initialization on a background thread so the UI is not
        /// blocked.
        /// </summary>
        private void ApiAddressUpdatedEventSubscribe()
        {
            this.m_ApiAddressUpdatedEventToken = this.m_eventAggregator.GetEvent<ApiAddressUpdatedEvent>().Subscribe((e) =>
            {
                // A published address that differs from the text box re-runs the version check
                // from the beginning.
                if (e.ApiAddress != this.txtApiAddress.Text)
                {
                    this.QueryPublishedClientVersion();
                }
            }, ThreadOption.UIThread);

            // Socket errors stop the animation, append the exception message when there is one,
            // and offer the retry button, which shows the login area again.
            this.m_SocketErrorEventToken = this.m_eventAggregator.GetEvent<SocketErrorEvent>().Subscribe((e) =>
            {
                this.m_busyCover.Animation = false;
                this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_SocketErrorEvent;
                if (e.Exception != null)
                {
                    this.m_busyCover.Text += e.Exception.Message;
                }
                this.m_busyCover.ChildContent = this.m_btnRetry;
            }, ThreadOption.UIThread);

            // A disconnect during this window shows the disconnected text and the retry button.
            this.m_SocketDisconnectedToken = this.m_eventAggregator.GetEvent<SocketDisconnected>().Subscribe(() =>
            {
                this.m_busyCover.Animation = false;
                this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_SocketDisconnected;
                this.m_busyCover.ChildContent = this.m_btnRetry;
            }, ThreadOption.UIThread);

            // Once the socket is connected, a connect message is sent straight away. Success waits
            // for ConnectedEvent. A failure without an exception shows retry, while a failure that
            // carries an exception leaves the cover unchanged here.
            this.m_SocketConnectedToken = this.m_eventAggregator.GetEvent<SocketConnected>().Subscribe(() =>
            {
                this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_SocketConnected;
                SocketClientSendImmediatelyResult result = ServiceUnity.SocketService.SendConnectMessage();
                if (result.Successful == true)
                {
                    this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_SendConnectMessage;
                }
                else
                {
                    if (result.Exception == null)
                    {
                        this.m_busyCover.Animation = false;
                        this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_SendConnectMessageFailed;
                        this.m_busyCover.ChildContent = this.m_btnRetry;
                    }
                }
            }, ThreadOption.UIThread);

            // A confirmed connection is turned into StaffLoginedEvent, which runs both handlers
            // below: the UI text update and the background loader start.
            this.m_ConnectedEventToken = this.m_eventAggregator.GetEvent<ConnectedEvent>().Subscribe(() =>
            {
                this.m_eventAggregator.GetEvent<StaffLoginedEvent>().Publish();
            });

            this.m_ConnectRefusedEventToken = this.m_eventAggregator.GetEvent<ConnectRefusedEvent>().Subscribe((e) =>
            {
                this.m_busyCover.Animation = false;
                this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_ConnectionRefused + e.Message;
                this.m_busyCover.ChildContent = this.m_btnRetry;
            }, ThreadOption.UIThread);

            // Switches the cover to the syncing text. In diagnosis mode the cover's child content
            // is also cleared.
            this.m_LoginedEventToken = this.m_eventAggregator.GetEvent<StaffLoginedEvent>().Subscribe(() =>
            {
                this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_SyncingData;
                if (AppConfigUnity.Diagnosis == true)
                {
                    this.m_busyCover.ChildContent = null;
                }
            }, ThreadOption.UIThread);

            // Starting the loader here leads to SynchronizeEvent, LoaderSynchronizeErrorEvent or
            // LoaderSynchronizeCompleteEvent, handled further down.
            this.m_StaffLoginedEventToken_Task = this.m_eventAggregator.GetEvent<StaffLoginedEvent>().Subscribe(() =>
            {
                LoaderSynchronizer.Instance.Initialize();
            }, ThreadOption.BackgroundThread);

            // Each initialization step shows its codon name under the initializing text.
            this.m_InitializeEventToken = this.m_eventAggregator.GetEvent<InitializeEvent>().Subscribe(e =>
            {
                this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_Initializing + Environment.NewLine + e.Codon.Name;
            }, ThreadOption.UIThread);

            // On failure, each failed codon is listed as a "name: message" line and the cover
            // stays busy with no button. On success, the session service is chosen by the same
            // "http" test as OnLoaded.
            this.m_InitializeCompleteEventToken = this.m_eventAggregator.GetEvent<InitializeCompleteEvent>().Subscribe(e =>
            {
                if (e.Success == false)
                {
                    this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_InitializationFailed;
                    foreach (var codon in e.FaildCodon)
                    {
                        this.m_busyCover.Text += Environment.NewLine + codon.Name + ": " + codon.Message;
                    }
                }
                else
                {
                    this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_EstablishingConnection;
                    if (this.m_configurationService.ConnectMode == "http")
                    {
                        // The resolved session instance is registered back into the container, so
                        // later resolves return this same instance. It is also stored as
                        // StaffSessionService.
                        RunEnvironment.ContainerRegistry.RegisterInstance(RunEnvironment.ContainerProvider.Resolve<HttpSessionService>() as HttpSessionService);
                        ServiceUnity.StaffSessionService = ServiceUnity.HttpSessionService;
                        this.m_localContextService.ConnectMode = Infrastructure.EnumConnectMode.Http;
                    }
                    else
                    {
                        RunEnvironment.ContainerRegistry.RegisterInstance(RunEnvironment.ContainerProvider.Resolve<SocketService>() as SocketService);
                        ServiceUnity.StaffSessionService = ServiceUnity.SocketService;
                        this.m_localContextService.ConnectMode = Infrastructure.EnumConnectMode.Tcp;
                    }
                    // The receive queue is started before Connect is called on the chosen session
                    // service.
                    ServiceUnity.StaffSessionService.StartReceiverMessageQueueProcess();
                    ServiceUnity.StaffSessionService.Connect();
                }
            }, ThreadOption.UIThread);

            this.m_SynchronizeEventToken = this.m_eventAggregator.GetEvent<SynchronizeEvent>().Subscribe(e =>
            {
                this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_SyncingDataFor + e.Codon.Name;
            }, ThreadOption.UIThread);

            // A sync error stops the animation and shows the codon name and message. No button is
            // offered, so the window stays covered.
            this.m_SynchronizeErrorEventToken = this.m_eventAggregator.GetEvent<LoaderSynchronizeErrorEvent>().Subscribe(e =>
            {
                this.m_busyCover.Animation = false;
                this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_SyncError + e.Codon.Name + "; " + e.Message;
            }, ThreadOption.UIThread);

            // Completion closes the window with DialogResult true. OnClosed then shuts the
            // application down only if LocalContextService.Staff is still null.
            this.m_SynchronizeCompleteEventToken = this.m_eventAggregator.GetEvent<LoaderSynchronizeCompleteEvent>().Subscribe(() =>
            {
                if (AppConfigUnity.Diagnosis == true)
                {
                    this.m_busyCover.ChildContent = null;
                }
                this.DialogResult = true;
                this.Close();
            }, ThreadOption.UIThread);
        }

        /// <summary>
        /// First step of the check chain. It shows the busy cover, fetches the published shell
        /// version on a worker thread, and handles the result on the UI thread.
        /// </summary>
        private void QueryPublishedClientVersion()
        {
            // Captured by both lambdas: Task.Run writes it and the continuation reads it after the
            // task ends.
            ApiRequestResult<PublishedClientVersionDto> apiRequestResult = null;
            this.m_busyCover.Animation = true;
            this.m_busyCover.ChildContent = null;
            this.m_busyCover.IsBusy = true;
            this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_CheckingVersion;
            Task.Run(() =>
            {
                apiRequestResult = ApiUnity.Instance.Version.GetPublishedClientVersion("Melverix.Linkup.Client.Shell");
            }).ContinueWith((task) =>
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // A failed request or missing data offers retry connect, which restarts this
                    // method.
                    if (apiRequestResult.Successful == false)
                    {
                        this.m_busyCover.Animation = false;
                        this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_CheckVersionFailed + Environment.NewLine + apiRequestResult.Message;
                        this.m_busyCover.ChildContent = this.m_btnRetryConnect;
                        this.FocusButton(this.m_btnRetryConnect);
                        return;
                    }
                    if (apiRequestResult.NormalResult.Data == null)
                    {
                        this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_CheckVersionFailed_NoVersionInformation;
                        this.m_busyCover.Animation = false;
                        this.m_busyCover.ChildContent = this.m_btnRetryConnect;
                        this.FocusButton(this.m_btnRetryConnect);
                        return;
                    }
                    // Any string difference offers the update button. For example, host "1.4.2"
                    // against published "1.4.3" shows the new-version text followed by "1.4.3".
                    // Equal versions continue to the protocol check.
                    if (apiRequestResult.NormalResult.Data.Version != this.m_hostVersion)
                    {
                        this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_NewVersion + apiRequestResult.NormalResult.Data.Version;
                        this.m_busyCover.ChildContent = this.m_btnUpdate;
                        this.m_busyCover.Animation = false;
                        this.FocusButton(this.m_btnUpdate);
                        return;
                    }
                    this.QueryProtocolVersion();
                });
            });
        }

        /// <summary>
        /// Second step. It compares the server's API contract number with the configured one, then
        /// checks the WebView2 runtime. Only when both pass does it hide the cover and show the
        /// login area.
        /// </summary>
        private void QueryProtocolVersion()
        {
            ApiRequestResult<Int32> apiRequestResult = null;
            this.m_busyCover.Animation = true;
            this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_CheckingProtocolVersion;
            this.m_busyCover.ChildContent = null;
            this.m_busyCover.IsBusy = true;
            Task.Run(() =>
            {
                apiRequestResult = ApiUnity.Instance.Version.GetApiContractVersion();
            }).ContinueWith((task) =>
            {
                // Because the lambda is async, Invoke returns at the first await. The rest of the
                // lambda still resumes on the UI thread, so it can set cover properties directly.
                Application.Current.Dispatcher.Invoke(async () =>
                {
                    if (apiRequestResult.Successful == false)
                    {
                        this.m_busyCover.Animation = false;
                        this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_CheckingProtocolVersionFailed + Environment.NewLine + apiRequestResult.Message;
                        this.m_busyCover.ChildContent = this.m_btnRetryConnect;
                        this.FocusButton(this.m_btnRetryConnect);
                        return;
                    }
                    // A mismatch ends the chain with text only, and no retry button is offered.
                    if (apiRequestResult.NormalResult.Data != this.m_configurationService.ApiContractVersion)
                    {
                        this.m_busyCover.Animation = false;
                        StringBuilder builder = new StringBuilder();
                        builder.Append(ShellLanguage.Current.Shell_LoginView_ProtocolVersionMismatch);
                        // The direction sets the wording. For example, server 7 against client 5
                        // appends the server-higher text, then "7" and "5" on the two version
                        // lines below.
                        if (apiRequestResult.NormalResult.Data > this.m_configurationService.ApiContractVersion)
                        {
                            builder.Append(ShellLanguage.Current.Shell_LoginView_ProtocolVersionMismatch_ServerHigher);
                        }
                        else
                        {
                            builder.Append(ShellLanguage.Current.Shell_LoginView_ProtocolVersionMismatch_ServerLower);
                        }
                        builder.Append(Environment.NewLine);
                        builder.Append(ShellLanguage.Current.Shell_LoginView_ServerProtocolVersion + apiRequestResult.NormalResult.Data.ToString());
                        builder.Append(Environment.NewLine);
                        builder.Append(ShellLanguage.Current.Shell_LoginView_ClientProtocolVersion + this.m_configurationService.ApiContractVersion.ToString());
                        this.m_busyCover.Text = builder.ToString();
                        return;
                    }

                    // Reached only when the contract versions are equal. The runtime probe runs
                    // next.
                    this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_CheckOperatingEnvironment;
                    await this.InitializeWebView2();

                    // The runtime probe failed, so the install button is offered and the cover
                    // stays up.
                    if (this.m_isInitializeWebView2 == false)
                    {
                        this.m_busyCover.Animation = false;
                        if (AppEnvironment.IsWin7)
                        {
                            this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_RequiredComponents_WebView2 + Environment.NewLine + ShellLanguage.Current.Shell_LoginView_RequiredComponents_WebView2_Url;
                            // On Windows 7, a recorded exception is shown if there is one. An
                            // empty message means the fixed-runtime folder was missing, so that
                            // folder's path is shown instead.
                            if (String.IsNullOrEmpty(this.m_webView2RuntimeErrorMessage) == false)
                            {
                                this.m_busyCover.Text += Environment.NewLine + this.m_webView2RuntimeErrorMessage;
                            }
                            else
                            {
                                this.m_busyCover.Text += Environment.NewLine + ShellLanguage.Current.Shell_LoginView_RequiredComponents_WebView2_Win7DirNotExist;
                                this.m_busyCover.Text += Environment.NewLine + this.m_webView2FixedVersionDirectory;
                            }

                            this.m_busyCover.ChildContent = this.m_btnInstall;
                        }
                        else
                        {
                            this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_RequiredComponents_WebView2 + Environment.NewLine + ShellLanguage.Current.Shell_LoginView_RequiredComponents_WebView2_Url;
                            this.m_busyCover.ChildContent = this.m_btnInstall;
                        }

                        // IsBusy is set to true again so the cover stays visible while the user
                        // reads the message and the install button.
                        this.m_busyCover.IsBusy = true;

                        return;
                    }

                    // Every check passed, so the cover is hidden and the login fields are filled
                    // and shown.
                    this.m_busyCover.IsBusy = false;
                    this.InitializeLoginArea();
                });
            });
        }

        /// <summary>
        /// Fills m_model from the saved history, makes it the DataContext and reveals the login
        /// panels.
        /// </summary>
        private void InitializeLoginArea()
        {
            this.LoadStaffModel();
            if (this.m_model == null)
            {
                this.m_model = new StaffLoginArgs();
            }
            else
            {
                this.cbRemeberAccount.IsChecked = true;
                // The password focus is queued at Render priority, so it runs after the direct
                // txtSiteCode.Focus() call below and wins.
                this.FocusButton(this.txtPassword);
            }
            this.DataContext = this.m_model;
            this.gridLoginArea.Visibility = Visibility.Visible;
            this.gridRemeberAccount.Visibility = Visibility.Visible;
            this.btnLogin.Visibility = Visibility.Visible;
            this.txtSiteCode.Focus();
        }

        /// <summary>
        /// Stores or removes the remembered account, then sends the hashed credentials on a worker
        /// thread. On the UI thread it validates the returned run environment before starting
        /// initialization.
        /// </summary>
        private void Login()
        {
            NormalResult loginResult = null;
            // The history file is written or deleted before the password is hashed. Only site code
            // and account are saved, never the password.
            if (this.cbRemeberAccount.IsChecked == true)
            {
                this.SaveStaffModel();
            }
            else
            {
                this.DeleteStaffModel();
            }
            // The model receives IOHelper.GetMD5HashFromString of the typed text, so the plain
            // password is not placed in m_model.
            this.m_model.Password = IOHelper.GetMD5HashFromString(this.txtPassword.Password);
            this.m_model.Language = m_configurationService.Language;
            // Site code and language are copied into the local context before the request is sent.
            ServiceUnity.LocalContextService.SiteCode = this.m_model.SiteCode;
            ServiceUnity.LocalContextService.Language = m_configurationService.Language;
            this.btnLogin.Visibility = Visibility.Collapsed;
            this.gridRemeberAccount.Visibility = Visibility.Collapsed;
            this.gridLoginArea.Visibility = Visibility.Collapsed;
            this.m_busyCover.Animation = true;
            this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_PleaseWait;
            this.m_busyCover.ChildContent = null;
            this.m_busyCover.IsBusy = true;
            // Login runs on a worker thread. Its result is read in the continuation, which first
            // moves back onto the UI dispatcher.
            Task.Run(() =>
            {
                loginResult = this.m_localContextService.Login(this.m_model);
            }).ContinueWith((task) =>
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    if (loginResult.Successful == false)
                    {
                        this.m_busyCover.Animation = false;
                        this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_LoginFailed + Environment.NewLine + loginResult.Message;
                        this.m_busyCover.ChildContent = this.m_btnRetry;
                        this.FocusButton(this.m_btnRetry);
                        return;
                    }
                    // The run environment request is made synchronously inside the dispatcher
                    // callback, so it runs on the UI thread.
                    var result = ApiUnity.Instance.StaffContext.GetRunEnvironment();
                    if (result.Successful == false)
                    {
                        this.m_busyCover.Animation = false;
                        this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_LoginFailed + Environment.NewLine + result.Message;
                        this.m_busyCover.ChildContent = this.m_btnRetry;
                        this.FocusButton(this.m_btnRetry);
                        return;
                    }
                    // The environment is stored globally before the host address is checked. A
                    // missing host address fails the login and offers the retry button.
                    RunEnvironment.Environment = result.NormalResult.Data;
                    var apiAddress = RunEnvironment.Environment.HostAddress;
                    if (String.IsNullOrEmpty(apiAddress) == true)
                    {
                        this.m_busyCover.Animation = false;
                        this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_LoginFailed_HostAddress;
                        this.m_busyCover.ChildContent = this.m_btnRetry;
                        this.FocusButton(this.m_btnRetry);
                        return;
                    }
                    if (apiAddress.LastIndexOf('/') == apiAddress.Length - 1)
                    {
                        apiAddress = apiAddress.Remove(apiAddress.Length - 1, 1);
                    }
                    RunEnvironment.Environment.HostAddress = apiAddress.ToLower();
                    // The scheme prefixes are matched against the address before lowercasing, and
                    // only at position zero.
                    if (apiAddress.IndexOf("http://") == 0)
                    {
                        apiAddress = apiAddress.Remove(0, "http://".Length);
                    }
                    else if (apiAddress.IndexOf("https://") == 0)
                    {
                        apiAddress = apiAddress.Remove(0, "https://".Length);
                    }
                    // A second trailing-slash check runs after the scheme is removed, before the
                    // result is stored as HostAddressWithoutProtocol.
                    if (apiAddress.LastIndexOf('/') == apiAddress.Length - 1)
                    {
                        apiAddress = apiAddress.Remove(apiAddress.Length - 1, 1);
                    }
                    RunEnvironment.HostAddressWithoutProtocol = apiAddress;
                    // The server's normalized host address must equal the configured API address
                    // exactly. Otherwise the login fails and the retry button is offered.
                    if (String.Compare(RunEnvironment.Environment.HostAddress, this.m_configurationService.ApiAddress) != 0)
                    {
                        this.m_busyCover.Animation = false;
                        this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_LoginFailed_ServiceAddress;
                        this.m_busyCover.ChildContent = this.m_btnRetry;
                        this.FocusButton(this.m_btnRetry);
                        return;
                    }
                    this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_InitializingData;
                    // Initialization progress and its result arrive through InitializeEvent and
                    // InitializeCompleteEvent, whose handlers pick the session service and
                    // connect.
                    this.m_initializeService.Initialize();
                });
            });
        }

        /// <summary>
        /// Focus is queued at Render priority so it runs after the current handler returns, not
        /// immediately.
        /// </summary>
        private void FocusButton(UIElement element)
        {
            this.Dispatcher.BeginInvoke(DispatcherPriority.Render, (Action)delegate ()
            {
                element.Focus();
            });
        }

        /// <summary>
        /// Returns true when a GET for the application manifest under the given base URL opens a
        /// stream. Otherwise it returns false with a message: a fixed text for an empty URL, or the
        /// exception text.
        /// </summary>
        private Boolean DownloadValidate(String url, out String message)
        {
            if (String.IsNullOrEmpty(url))
            {
                message = ShellLanguage.Current.Shell_LoginView_LoginFailed_NoResourceAddress;
                return false;
            }
            // A slash is added if missing, so "base" and "base/" both produce "base/" followed by
            // the manifest file name.
            if (url.EndsWith("/") == false)
            {
                url += "/";
            }
            var app = url + "Melverix.Linkup.Client.Shell.application";
            try
            {
                // The task is waited on synchronously, so this method blocks its caller until the
                // request completes or throws.
                HttpClient httpClient = new HttpClient();
                var streamResult = httpClient.GetStreamAsync(app);
                streamResult.Wait();
                var stream = streamResult.GetAwaiter().GetResult();
                stream.Close();
                stream.Dispose();
                message = null;
                return true;
            }
            catch (Exception exp)
            {
                message = ExceptionHelper.GetMessage(exp);
                return false;
            }
        }

        /// <summary>
        /// Reads the remembered site code and account from a JSON file under local application
        /// data. A missing file returns early, and any read or parse error is ignored, leaving
        /// m_model as it was.
        /// </summary>
        private void LoadStaffModel()
        {
            var path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\LinkupHms\\StaffLoginHistory.conf";
            if (File.Exists(path) == false)
            {
                return;
            }
            StreamReader reader = null;
            try
            {
                reader = new StreamReader(path);
                var json = reader.ReadToEnd();
                reader.Close();
                reader.Dispose();
                // If the file holds JSON null, history is null and the next line throws. The empty
                // catch absorbs this.
                var history = JsonConvert.DeserializeObject<StaffLoginHistory>(json);
                if (this.m_model == null)
                {
                    this.m_model = new StaffLoginArgs();
                }
                this.m_model.SiteCode = history.SiteCode;
                this.m_model.Account = history.Account;
            }
            catch
            {
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }
        }

        /// <summary>
        /// Writes only the site code and account as JSON, creating the folder first if needed. Any
        /// failure is ignored.
        /// </summary>
        private void SaveStaffModel()
        {
            if (this.m_model == null)
            {
                return;
            }
            StaffLoginHistory history = new StaffLoginHistory() { SiteCode = this.m_model.SiteCode, Account = this.m_model.Account };
            var json = JsonConvert.SerializeObject(history);
            var path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\LinkupHms\\StaffLoginHistory.conf";
            StreamWriter writer = null;
            try
            {
                var file = new FileInfo(path);
                if (Directory.Exists(file.DirectoryName) == false)
                {
                    Directory.CreateDirectory(file.DirectoryName);
                }
                // StreamWriter with a path replaces any existing file, so only the latest account
                // is kept.
                writer = new StreamWriter(path);
                writer.Write(json);
                writer.Flush();
            }
            catch
            {
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                    writer.Dispose();
                }
            }
        }

        /// <summary>
        /// Removes the remembered account. A missing file or a delete error is ignored.
        /// </summary>
        private void DeleteStaffModel()
        {
            var path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\LinkupHms\\StaffLoginHistory.conf";
            try
            {
                if (File.Exists(path) == true)
                {
                    File.Delete(path);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the login panels again and hides the cover. m_model keeps the values already
        /// entered.
        /// </summary>
        private void BtnRetry_Click(Object sender, RoutedEventArgs e)
        {
            this.btnLogin.Visibility = Visibility.Visible;
            this.gridRemeberAccount.Visibility = Visibility.Visible;
            this.gridLoginArea.Visibility = Visibility.Visible;
            this.m_busyCover.IsBusy = false;
        }

        /// <summary>
        /// Restarts the whole check chain from the published version query.
        /// </summary>
        private void BtnRetryConnect_Click(Object sender, RoutedEventArgs e)
        {
            this.QueryPublishedClientVersion();
        }

        /// <summary>
        /// Launches the upgrader from the Upgrader folder with the configured API address as its
        /// argument, then shuts down. If the upgrader is missing, the cover shows an error and
        /// stays up.
        /// </summary>
        private void BtnUpdate_Click(Object sender, RoutedEventArgs e)
        {
            var upgraderPath = Path.Combine(AppEnvironment.StartupPath, "Upgrader", "Melverix.Linkup.Client.Upgrader.exe");
            if (File.Exists(upgraderPath) == false)
            {
                this.m_busyCover.Animation = false;
                this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_UpgraderNotFound;
                return;
            }
            Process.Start(upgraderPath, this.m_configurationService.ApiAddress);
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Windows 7 install handler. It behaves like BtnUpdate_Click but launches the upgrader
        /// from the Upgrader_Win7 folder.
        /// </summary>
        private void BtnInstallForWin7_Click(object sender, RoutedEventArgs e)
        {
            var upgraderPath = Path.Combine(AppEnvironment.StartupPath, "Upgrader_Win7", "Melverix.Linkup.Client.Upgrader.exe");
            if (File.Exists(upgraderPath) == false)
            {
                this.m_busyCover.Animation = false;
                this.m_busyCover.Text = ShellLanguage.Current.Shell_LoginView_UpgraderNotFound;
                return;
            }
            Process.Start(upgraderPath, this.m_configurationService.ApiAddress);
            Application.Current.Shutdown();
        }


    }
}
