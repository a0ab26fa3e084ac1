/*
 * Hosts the application's main window: it builds a semi-transparent busy cover over the layout
 * root and a one-second countdown timer, puts the resolved navigation host into the navigation
 * area, and on load reports the staff login, subscribes to Prism events, starts socket detail
 * reporting in Tcp mode, checks for updates and opens the news web view. Socket and HTTP
 * connection events drive the cover through shared state: the LostConnection flag, the countdown,
 * the attempt counter, the last-alert time and the refusal flag. Loss shows a countdown and, for
 * sockets, a delayed reconnect. Recovery hides the cover. Refusal, HTTP disconnect or an expired
 * countdown leaves final text with an exit button. Closing saves settings, asks the user, logs
 * out, closes the other windows and publishes ShellClosingEvent.
 */
#region

using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using App.LoginReporting;
using App.Updating;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using Navigation;
using Newtonsoft.Json;
using Prism.Events;
using Prism.Ioc;
using Resources;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Common;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using Timer = System.Timers.Timer;

#endregion

namespace Melverix.Linkup.Client.Shell
{
    /// <summary>
    ///     Shell.xaml 的交互逻辑
    /// </summary>
    public partial class Shell : Window, IShellView
    {
        private readonly ConfigurationService ConfigurationService = ServiceUnity.ConfigurationService;
        private readonly LocalContextService _localContextService = ServiceUnity.LocalContextService;
        private readonly EnvironmentService _environmentService = ServiceUnity.EnvironmentService;
        /// <summary>
        /// Seconds left in the connection-lost countdown. ShowShellCover and
        /// ShowShellAlertConnectionLost reset it to 60, and each CurrentDateTimer tick lowers it by
        /// one. Once it reaches 0, SocketErrorEvent stops starting reconnects.
        /// </summary>
        private int _bookTimeout = 60;
        /// <summary>
        /// Exit button built in the constructor and placed as the cover's child content in final
        /// states, so the user can still close the shell while the cover blocks the rest.
        /// </summary>
        private Button _cbtnShellExit;
        private IEventAggregator _eventAggregator;
        /// <summary>
        /// Attempt number shown in the reconnect text. It is reset to 1 with the countdown and
        /// raised before display, so the first socket error after a reset shows 2.
        /// </summary>
        private int _reconnectTimes = 1;
        private BusyCoverAdapter _shellCover;
        private IContainerExtension _universityContainer;
        /// <summary>
        /// Last window state other than Minimized; ShowShell restores it.
        /// </summary>
        private WindowState _windowState = WindowState.Maximized;
        /// <summary>
        /// One-second countdown timer, created from the constructor so the Stop calls in the event
        /// handlers find an instance. Its Elapsed fires on a pool thread.
        /// </summary>
        private Timer CurrentDateTimer;
        private Timer SocketDetailTimer;
        /// <summary>
        /// When a full connection-lost alert was last shown. A second loss within 3 seconds gets
        /// the interrupted-frequently text and the exit button instead of a new countdown.
        /// </summary>
        private DateTime? LastShellAlertConnectionLostTime;
        private readonly ShellClosingEventArgs _shellClosingEventArgs = new ShellClosingEventArgs();
        /// <summary>
        /// Set when the server refuses a reconnect and cleared on RecoveredConnectionEvent. While
        /// it is set, SocketDisconnected leaves the refusal text and exit button in place.
        /// </summary>
        private bool ReconnectRefused = false;
        private SocketService SocketService = null;
        private StaffContextApi StaffContext = ApiUnity.Instance.StaffContext;
        /// <summary>
        /// Holds the countdown number, shown as the cover's child content while a countdown runs.
        /// </summary>
        private TextBlock TxtSocketStatus;


        /// <summary>
        /// InitializeComponent must run first because the steps below use named elements such as
        /// gridTabooWordsWarning, LayoutRoot and navigationArea.
        /// </summary>
        public Shell(IContainerExtension container, IEventAggregator eventAggregator)
        {
            this.InitializeComponent();

            PersonalitySettings.Set(this);
            // Read after PersonalitySettings.Set so the remembered state starts from whatever
            // state the window has after that call.
            this._windowState = this.WindowState;

            this.gridTabooWordsWarning.Visibility = Visibility.Collapsed;

            // Looks up the implicit Window style by its type key and applies it explicitly.
            this.Style = this.FindResource(typeof(Window)) as Style;

            this._cbtnShellExit = new Button();
            this._cbtnShellExit.Width = 75;
            this._cbtnShellExit.Height = 23;
            this._cbtnShellExit.Margin = new Thickness(0, 15, 0, 0);
            this._cbtnShellExit.Content = ShellLanguage.Current.Shell_Shell_Exit;
            this._cbtnShellExit.Click += this._cbtnShellExit_Click;

            // Registers this window as the shell view on the environment service, before any
            // connection handling starts.
            this._environmentService.ShellView = this;

            // Runs before _eventAggregator is assigned. This still works because the cover's
            // Showed and Hid lambdas read the field only when they are raised.
            this.InitConnectionStatusIndicator();

            this._universityContainer = container;
            this._eventAggregator = eventAggregator;

            // The navigation host comes from the Prism container, and only its View is placed in
            // the window.
            var menuView = this._universityContainer.Resolve<INavigationHost>();
            this.navigationArea.Content = menuView.View;
        }

        public bool IsClosing { get; private set; } = false;

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // SocketService stays null in other connect modes. The timer start below and
            // SocketDetailTimer_Elapsed check for that.
            if (this._localContextService.ConnectMode == EnumConnectMode.Tcp)
            {
                this.SocketService = ServiceUnity.SocketService;
            }

            //加载配置
            PersonalitySettings.SetPostion(this);
            //记录登陆日志
            try
            {
                // Any failure while building or sending the login report is swallowed, so loading
                // continues.
                var staffRunningLogInDto = new StaffRunningLogInDto();
                if (!string.IsNullOrEmpty(RunEnvironment.Environment.CustomerId))
                {
                    // CustomerId is set only when the configured value is non-empty and parses as
                    // a Guid. Otherwise the DTO keeps its default.
                    if (Guid.TryParse(RunEnvironment.Environment.CustomerId, out var customerId))
                    {
                        staffRunningLogInDto.CustomerId = customerId;
                    }
                }
                staffRunningLogInDto.ServerIP = RunEnvironment.Environment.TcpIpAddress;
                staffRunningLogInDto.StaffAccount = this._localContextService.Staff.Account;
                staffRunningLogInDto.SiteCode = this._localContextService.Site.Code;
                staffRunningLogInDto.ResourceAddress = RunEnvironment.Environment.ResourceAddress;
                staffRunningLogInDto.HostAddress = RunEnvironment.Environment.HostAddress;

                LoginRecordReporter.GetInstance().ReportStaffLogin(staffRunningLogInDto);
            }
            catch
            {
            }


            // Registers the shell's handlers before ShellLoadedEvent goes out.
            this.RegisteEvent();

            if (this._localContextService != null)
            {
                this.Title += " " + ShellLanguage.Current.Shell_Shell_Site + this._localContextService.Site.Code;
            }

            this._eventAggregator.GetEvent<ShellLoadedEvent>().Publish();

            // The socket detail report every 10 seconds runs only in the Tcp connect mode. It fires
            // on a pool thread.
            if (this.SocketService != null)
            {
                this.SocketDetailTimer = new Timer(10000); //创建计时器对象
                this.SocketDetailTimer.Elapsed += this.SocketDetailTimer_Elapsed; //到达时间的时候执行事件
                this.SocketDetailTimer.Start(); //启动定数器
            }


            ClientUpdateChecker.GetInstance().Check();

            // InitWebBrowser is async void, so OnLoaded does not wait for the web view. The mask
            // subscriptions below are attached as soon as it reaches its first await or returns.
            this.InitWebBrowser();

            //遮罩隐藏时，显示新闻页
            this._eventAggregator.GetEvent<ShellMaskHidEvent>().Subscribe(() =>
            {
                // These two handlers react to the events that the cover's Showed and Hid handlers
                // publish, so the news view is hidden exactly while the cover is shown.
                this.webViewNews.Visibility = Visibility.Visible;
            }, ThreadOption.UIThread);

            //遮罩显示时，隐藏新闻页
            this._eventAggregator.GetEvent<ShellMaskShownEvent>().Subscribe(() =>
            {
                this.webViewNews.Visibility = Visibility.Collapsed;
            }, ThreadOption.UIThread);
        }

        private void OnStateChanged(object sender, EventArgs e)
        {
            // A minimized state is not recorded, so ShowShell brings the window back to Normal or
            // Maximized and never to Minimized.
            if (this.WindowState != WindowState.Minimized)
            {
                this._windowState = this.WindowState;
            }
        }

        private void OnActivated(object sender, EventArgs e)
        {
            // Published on every activation of the window, including activations caused by
            // ShowShell.
            this._eventAggregator.GetEvent<ActivatedShellEvent>().Publish();
        }

        /// <summary>
        /// Order: save window settings, then confirm with the user (either prompt may cancel the
        /// close), log out, stop the staff session service, dispose the web view, close the other
        /// windows, and finally notify subscribers.
        /// </summary>
        private void OnClosing(object sender, CancelEventArgs e)
        {
            PersonalitySettings.Store(this);
            PersonalitySettings.SaveToFile();

            // Confirmation and logout happen only with a staff context and a live connection.
            // Otherwise closing goes straight to shutdown.
            if (this._localContextService.StaffContext != null && this._localContextService.LostConnection == false)
            {
                var sessionService = ServiceUnity.SessionService;
                var list = sessionService.GetSessionListByStaff(EnumSessionStatus.Normal, this._localContextService.StaffContext);
                var sessionListQuering = sessionService.GetSessionListByStaff(EnumSessionStatus.Waiting, this._localContextService.StaffContext);

                if (sessionListQuering.Count > 0 || list.Count > 0)
                {
                    var talkingWarningWhenExit = new TalkingWarningWhenExitView();
                    var result = talkingWarningWhenExit.ShowDialog();
                    // ShowDialog returns false when the dialog closes without a true DialogResult,
                    // so dismissing the dialog also keeps the shell open.
                    if (result == false || talkingWarningWhenExit.Result == EnumTalkingWarningResultWhenExit.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // Only EndSession ends the normal and waiting sessions. Any other non-cancel
                    // result closes the window and leaves them as they are.
                    if (talkingWarningWhenExit.Result == EnumTalkingWarningResultWhenExit.EndSession)
                    {
                        foreach (var item in list)
                        {
                            sessionService.ExitSession(item);
                        }

                        foreach (var item in sessionListQuering)
                        {
                            sessionService.ExitSession(item);
                        }
                    }
                }
                else
                {
                    if (MessageBox.Show(ShellLanguage.Current.Shell_Shell_ExitConfirm, ShellLanguage.Current.Notice,
                        MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                // Logout runs only after the user agreed to exit in one of the prompts above.
                this.StaffContext.Logout();
            }

            // From here on, ShowShell returns at once, so connection events raised during shutdown
            // cannot bring the window back.
            this.IsClosing = true;

            ServiceUnity.StaffSessionService.Stop();

            this.webViewNews.Dispose();

            // Closes every other application window so nothing outlives the shell.
            foreach (var win in Application.Current.Windows)
            {
                if (win == this)
                {
                }
                else
                {
                    (win as Window).Close();
                }
            }

            // Published last, after the other windows are closed.
            this._eventAggregator.GetEvent<ShellClosingEvent>().Publish(this._shellClosingEventArgs);
        }

        private void OnClosed(object sender, EventArgs e)
        {
        }

        private void btnTabooWordsWarning_Click(object sender, RoutedEventArgs e)
        {
            // Hides the banner that TabooWordsEvent shows, then opens the details as a modeless
            // window.
            this.gridTabooWordsWarning.Visibility = Visibility.Collapsed;
            var tabooWordsWarningView = new TabooWordsWarningView();
            tabooWordsWarningView.Show();
        }

        private void _cbtnShellExit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void SocketDetailTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (this.SocketService == null)
            {
                return;
            }

            // Runs on a pool thread every 10 seconds and sends the socket's current details
            // through the staff context API.
            this.StaffContext.ClientSocketDetail(this.SocketService.GetSocketDetail());
        }

        #region 新闻页

        private async void InitWebBrowser()
        {
            // The news tab is made visible even if the web view setup below returns early.
            this.tabItemNews.Visibility = Visibility.Visible;

            // The environment is built only once. This also keeps ProcessFailed attached a single
            // time if this method runs again.
            if (this.webViewNews.CoreWebView2 == null)
            {
                var userDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
                                     ResourceStrings.GetString(4250);
                CoreWebView2Environment webViewEnvironment;
                // On Windows 7 the browser runtime is expected in a folder under the startup path.
                // If that folder is missing, the news view is left blank and no error is reported.
                if (AppEnvironment.IsWin7)
                {
                    var browserFolder = Path.Combine(AppEnvironment.StartupPath, ResourceStrings.GetString(4268));
                    if (!Directory.Exists(browserFolder))
                    {
                        return;
                    }

                    webViewEnvironment = await CoreWebView2Environment.CreateAsync(browserFolder, userDataFolder, null);
                }
                else
                {
                    try
                    {
                        // Elsewhere a null browser folder selects the installed runtime. Failures
                        // are logged and the news page is skipped.
                        webViewEnvironment = await CoreWebView2Environment.CreateAsync(null, userDataFolder, null);
                    }
                    catch (Exception ex)
                    {
                        RunEnvironment.CreateClientException(ex);
                        return;
                    }
                }

                try
                {
                    await this.webViewNews.EnsureCoreWebView2Async(webViewEnvironment);
                }
                catch (Exception ex)
                {
                    RunEnvironment.CreateClientException(ex);
                    return;
                }
                this.webViewNews.CoreWebView2.ProcessFailed += this.WebViewNews_ProcessFailed;
            }

            var newsUrl = string.Empty;
            // Either of the two configured language values selects the first news address, and any
            // other language selects the second.
            if (ServiceUnity.ConfigurationService.Language == ResourceStrings.GetString(1750) ||
                ServiceUnity.ConfigurationService.Language == ResourceStrings.GetString(1808))
            {
                newsUrl = ResourceStrings.GetString(4314);
            }
            else
            {
                newsUrl = ResourceStrings.GetString(4434);
            }

            // The current tick count is appended to the address, so each navigation requests a
            // different URL.
            this.webViewNews.CoreWebView2.Navigate(newsUrl + ResourceStrings.GetString(4566) + DateTime.Now.Ticks.ToString());
        }

        private void WebViewNews_ProcessFailed(object sender, CoreWebView2ProcessFailedEventArgs e)
        {
            // Builds one text from the failure kind, reason, exit code and process description,
            // logs it as a client exception and shows it in an error box.
            var message = ResourceStrings.GetString(2424) + Environment.NewLine;
            message += ResourceStrings.GetString(2484) + e.ProcessFailedKind.ToString();
            message += ResourceStrings.GetString(2524) + e.Reason.ToString();
            message += ResourceStrings.GetString(2544) + e.ExitCode.ToString();
            message += ResourceStrings.GetString(2568) + e.ProcessDescription;

            RunEnvironment.CreateClientException(message);
            MessageBox.Show(message, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        #endregion

        #region Register Event 注册接收事件

        /// <summary>
        ///     注册各种网络接收事件
        /// </summary>
        public void RegisteEvent()
        {
            // Shows the warning banner for every TabooWordsEvent. Only the banner button hides it
            // again.
            this._eventAggregator.GetEvent<TabooWordsEvent>().Subscribe(e =>
            {
                this.gridTabooWordsWarning.Visibility = Visibility.Visible;
            }, ThreadOption.UIThread);

            this._eventAggregator.GetEvent<ThreadErrorEvent>().Subscribe(e =>
            {
                // Events without an exception are ignored. Otherwise the error is logged and shown
                // with its stack trace.
                if (e.Exception != null)
                {
                    RunEnvironment.CreateClientException(e.Exception);
                    MessageBox.Show($"未知报错：{ExceptionHelper.GetMessageAndStackTrace(e.Exception)}");
                }
            }, ThreadOption.UIThread);

            this._eventAggregator.GetEvent<ActivateShellEvent>().Subscribe(() =>
            {
                this.ShowShell();
            }, ThreadOption.UIThread);

            this._eventAggregator.GetEvent<SessionExternalDataPortalViewStateChangedEvent>()
                .Subscribe(e =>
                {
                    if (e.Visible)
                    {
                        // Gives the external data column a star share of 50 when visible and
                        // collapses it to zero width when hidden.
                        this.gridSessionExternalData.ColumnDefinitions[0].Width =
                            new GridLength(50, GridUnitType.Star);
                    }
                    else
                    {
                        this.gridSessionExternalData.ColumnDefinitions[0].Width = new GridLength(0);
                    }
                }, ThreadOption.UIThread);

            this.RegisterSocketConnectionEvent();
            this.RegisterApiConnectionEvent();
        }

        /// <summary>
        ///     Socket连接有关的
        /// </summary>
        private void RegisterSocketConnectionEvent()
        {
            //连接成功了
            this._eventAggregator.GetEvent<SocketConnected>().Subscribe(() =>
            {
                this.CurrentDateTimer.Stop();
                this._shellCover.Text = ShellLanguage.Current.Shell_Shell_RestoreConnection;
                this._shellCover.ChildContent = null;
            }, ThreadOption.UIThread);

            //连接成功了
            this._eventAggregator.GetEvent<SocketConnected>().Subscribe(() =>
            {
                // Subscribed without a ThreadOption, so it runs on the publisher's thread and asks
                // the server to recover the connection.
                this.SocketService.SendRecoverConnectionMessage();
            });

            //Socketc读写线程异常关闭了
            this._eventAggregator.GetEvent<SocketDisconnected>().Subscribe(() =>
            {
                this._localContextService.LostConnection = true;
                if (this._localContextService.SystemMaintenance)
                {
                    this._shellCover.Animation = false;
                    this._shellCover.Text = ShellLanguage.Current.Shell_Shell_SystemMaintenance;
                    this._shellCover.ChildContent = this._cbtnShellExit;
                    this._shellCover.IsBusy = true;

                    return;
                }
                if (this.ReconnectRefused)
                {
                    return;
                }

                this.ShowShellCover();
                this.ShowShell();
            }, ThreadOption.UIThread);

            //socket连接报错
            this._eventAggregator.GetEvent<SocketErrorEvent>().Subscribe(e =>
            {
                this._localContextService.LostConnection = true;
                if (this._bookTimeout > 0)
                {
                    this._reconnectTimes++;
                    this._shellCover.Text =
                        string.Format(ShellLanguage.Current.Shell_Shell_Reconnect, this._reconnectTimes);
                    this.RefreshConnection();
                }
            }, ThreadOption.UIThread);

            //重连成功了
            this._eventAggregator.GetEvent<RecoveredConnectionEvent>().Subscribe(() =>
            {
                // The connection is back but data is still syncing, so the cover stays busy and
                // only its text changes.
                this.SocketService.AllMessageQueueSet();
                this.ReconnectRefused = false;
                this._shellCover.Text = ShellLanguage.Current.Shell_Shell_SyncingData;
                this._shellCover.ChildContent = null;
            }, ThreadOption.UIThread);

            //重连最终好了的确认
            this._eventAggregator.GetEvent<RecoveredConnectionMessageUpdatedEvent>().Subscribe(() =>
            {
                // Final step of a socket recovery: the flag is cleared, the cover is hidden and
                // the shell is brought forward.
                this._localContextService.LostConnection = false;
                this._shellCover.IsBusy = false;
                this.ShowShell();
            }, ThreadOption.UIThread);

            //重连服务器端拒绝了
            this._eventAggregator.GetEvent<RecoverConnectionRefusedEvent>().Subscribe(e =>
            {
                // Stopping the countdown keeps its tick from replacing the refusal text. The
                // server's message, if any, is appended on a new line.
                this.CurrentDateTimer.Stop();
                this.ReconnectRefused = true;

                this._shellCover.Animation = false;
                if (this._localContextService.SystemMaintenance)
                {
                    this._shellCover.Text = ShellLanguage.Current.Shell_Shell_SystemMaintenance;
                }
                else
                {
                    this._shellCover.Text = ShellLanguage.Current.Shell_Shell_ConnectionRecoveryFailed;
                }
                if (string.IsNullOrEmpty(e.Message) == false)
                {
                    this._shellCover.Text += Environment.NewLine + e.Message;
                }
                this._shellCover.ChildContent = this._cbtnShellExit;
                this.ShowShell();
            }, ThreadOption.UIThread);
        }

        private void RegisterApiConnectionEvent()
        {
            this._eventAggregator.GetEvent<HttpSessionErrorEvent>().Subscribe(e =>
            {
                // Unlike the socket path, this shows the countdown with the error text but starts
                // no reconnect.
                this._localContextService.LostConnection = true;
                this.ShowShellAlertConnectionLost(e.Message);
            }, ThreadOption.UIThread);

            this._eventAggregator.GetEvent<HttpSessionReconnected>().Subscribe(() =>
            {
                // Only clears the flag and hides the cover.
                this._localContextService.LostConnection = false;
                this._shellCover.IsBusy = false;
            }, ThreadOption.UIThread);

            this._eventAggregator.GetEvent<HttpSessionDisconnected>().Subscribe(() =>
            {
                // Treated as final: the countdown stops and the maintenance or recovery-failed
                // text is shown with the exit button.
                this._localContextService.LostConnection = true;
                this.CurrentDateTimer.Stop();
                this._shellCover.Animation = false;
                if (this._localContextService.SystemMaintenance)
                {
                    this._shellCover.Text = ShellLanguage.Current.Shell_Shell_SystemMaintenance;
                }
                else
                {
                    this._shellCover.Text = ShellLanguage.Current.Shell_Shell_ConnectionRecoveryFailed;
                }
                this._shellCover.ChildContent = this._cbtnShellExit;
                this.ShowShell();
            }, ThreadOption.UIThread);
        }

        #endregion

        #region 显示当前shell窗口

        private void ShowShell()
        {
            // Returns when the window is already active or the shell is closing. Otherwise it
            // restores the remembered state, shows the window and activates it. Any exception from
            // that is swallowed.
            if (this.IsActive || this.IsClosing)
            {
                return;
            }

            try
            {
                this.WindowState = this._windowState;
                this.Visibility = Visibility.Visible;
                this.Activate();
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region 连接不上特殊处理

        private void InitConnectionStatusIndicator()
        {
            // Stops a previous timer, if any, before replacing it, so two countdowns never tick at
            // once.
            if (this.CurrentDateTimer != null)
            {
                this.CurrentDateTimer.Stop();
            }

            this.CurrentDateTimer = new Timer(1000);
            this.CurrentDateTimer.Elapsed += this.CurrentDateTimer_ElapsedAlert;

            //处理掩盖层
            this._shellCover = new BusyCoverAdapter(this.LayoutRoot);
            // Alpha 150 of 255 makes a white mask about 59% opaque, so the shell stays faintly
            // visible underneath.
            this._shellCover.MaskerBackgroundBrush = new SolidColorBrush(Color.FromArgb(150, 255, 255, 255));
            this._shellCover.ShadowEffect = false;
            this._shellCover.ContainerBorderThickness = new Thickness(0);
            this._shellCover.Showed += (sender, e) =>
            {
                this._eventAggregator.GetEvent<ShellMaskShownEvent>().Publish();
            };
            this._shellCover.Hid += (sender, e) =>
            {
                this._eventAggregator.GetEvent<ShellMaskHidEvent>().Publish();
            };

            // Created here so both alert methods can set its text before the first countdown
            // starts.
            this.TxtSocketStatus = new TextBlock();
        }

        private void ShowShellCover()
        {
            // Closes every other window except one titled exactly "静默客户端".
            foreach (var win in Application.Current.Windows)
            {
                if (win != this && (win as Window).Title != "静默客户端")
                {
                    (win as Window).Close();
                }
            }

            var showAlert = true;
            if (this.LastShellAlertConnectionLostTime != null)
            {
                // Throttle example: an alert shown at t=0 s and a new loss at t=2 s gives 2 < 3,
                // so the exit button appears and no countdown or reconnect starts. At t=3 s the
                // full alert runs again.
                if ((DateTime.Now - this.LastShellAlertConnectionLostTime.Value).TotalSeconds < 3)
                {
                    showAlert = false;
                }
            }

            if (showAlert)
            {
                this._shellCover.Animation = true;
                this._shellCover.Text = ShellLanguage.Current.Shell_Shell_ConnectionLost;
                this._shellCover.ChildContent = this.TxtSocketStatus;
                this.LastShellAlertConnectionLostTime = DateTime.Now;
                // Resets the countdown and attempt counter, starts the one-second ticks and
                // schedules the first reconnect.
                this._bookTimeout = 60;
                this._reconnectTimes = 1;
                this.TxtSocketStatus.Text = this._bookTimeout.ToString();

                this.CurrentDateTimer.Start();
                this.RefreshConnection();
            }
            else
            {
                this._shellCover.Animation = false;
                if (this._localContextService.SystemMaintenance)
                {
                    this._shellCover.Text = ShellLanguage.Current.Shell_Shell_SystemMaintenance;
                }
                else
                {
                    this._shellCover.Text = ShellLanguage.Current.Shell_Shell_ConnectionInterruptedFrequently;
                }
                this._shellCover.ChildContent = this._cbtnShellExit;
            }

            // Set in both branches, so any lost-connection path leaves the cover shown.
            this._shellCover.IsBusy = true;
        }

        /// <summary>
        /// Does the same as ShowShellCover but appends the HTTP error text and starts no reconnect.
        /// It shares LastShellAlertConnectionLostTime with ShowShellCover, so socket and HTTP
        /// losses throttle each other.
        /// </summary>
        private void ShowShellAlertConnectionLost(string exceptionMessage = null)
        {
            foreach (var win in Application.Current.Windows)
            {
                if (win != this && (win as Window).Title != "静默客户端")
                {
                    (win as Window).Close();
                }
            }

            var showAlert = true;
            if (this.LastShellAlertConnectionLostTime != null)
            {
                if ((DateTime.Now - this.LastShellAlertConnectionLostTime.Value).TotalSeconds < 3)
                {
                    showAlert = false;
                }
            }

            if (showAlert)
            {
                this._shellCover.Animation = true;

                var connectionMessage = ShellLanguage.Current.Shell_Shell_ConnectionLost;
                if (!string.IsNullOrEmpty(exceptionMessage))
                {
                    connectionMessage += Environment.NewLine;
                    connectionMessage += exceptionMessage;
                }

                this._shellCover.Text = connectionMessage;
                this._shellCover.ChildContent = this.TxtSocketStatus;
                this.LastShellAlertConnectionLostTime = DateTime.Now;
                this._bookTimeout = 60;
                this._reconnectTimes = 1;
                this.TxtSocketStatus.Text = this._bookTimeout.ToString();

                this.CurrentDateTimer.Start();
            }
            else
            {
                this._shellCover.Animation = false;
                if (this._localContextService.SystemMaintenance)
                {
                    this._shellCover.Text = ShellLanguage.Current.Shell_Shell_SystemMaintenance;
                }
                else
                {
                    this._shellCover.Text = ShellLanguage.Current.Shell_Shell_ConnectionInterruptedFrequently;
                }
                this._shellCover.ChildContent = this._cbtnShellExit;
            }

            this._shellCover.IsBusy = true;
        }

        /// <summary>
        /// Waits 3 seconds on a pool thread before reconnecting, so repeated SocketErrorEvent calls
        /// do not retry in a tight loop. SocketService is only set in OnLoaded when ConnectMode is
        /// Tcp; this method reads it without a null check.
        /// </summary>
        private void RefreshConnection()
        {
            Task.Run(() =>
            {
                Thread.Sleep(3000);
                this.SocketService.Connect();
            });
        }

        private void CurrentDateTimer_ElapsedAlert(object sender, ElapsedEventArgs e)
        {
            // The Elapsed tick can arrive while the application is shutting down. In that case
            // nothing is done.
            if (Application.Current == null)
            {
                return;
            }

            // The synchronous Invoke moves the countdown update onto the UI thread, so
            // _bookTimeout and the cover are changed there only.
            Application.Current.Dispatcher.Invoke(() => { this.ShowShellAlertConnectionLostTimeout(); });
        }

        private void ShowShellAlertConnectionLostTimeout()
        {
            // Starting at 60, ticks display 59 down to 0. The tick that finds 0 stops the timer
            // and shows the timed-out or maintenance text with the exit button.
            if (this._bookTimeout > 0)
            {
                this._bookTimeout -= 1;
                this.TxtSocketStatus.Text = this._bookTimeout.ToString();
            }
            else
            {
                this.CurrentDateTimer.Stop();
                this._shellCover.Animation = false;
                if (this._localContextService.SystemMaintenance)
                {
                    this._shellCover.Text = ShellLanguage.Current.Shell_Shell_SystemMaintenance;
                }
                else
                {
                    this._shellCover.Text = ShellLanguage.Current.Shell_Shell_ConnectionTimedOut;
                }
                this._shellCover.ChildContent = this._cbtnShellExit;
            }
        }

        #endregion


        #region IShellView接口

        /// <summary>
        /// Exposes the window's own IsActive through the interface.
        /// </summary>
        bool IShellView.IsActive => this.IsActive;

        void IShellView.Close()
        {
            // Goes through the normal Window close, so OnClosing's prompts can still cancel it.
            this.Close();
        }

        #endregion IShellView接口

        #region private function

        public void SetOwner(Window view)
        {
            // A null view is ignored. An owned window stays above the shell and minimizes with it.
            if (view != null)
            {
                view.Owner = this;
            }
        }

        #endregion
    }
}
