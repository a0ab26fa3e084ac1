/*
 * Shows the active customer's webpage-visit track in a WebView2 page loaded from a local HTML
 * folder chosen by the configured language. Scripts run only after the page sends
 * "DomContentLoaded" through JavaScript_Action. A track list that arrived before that is sent at
 * that point, so neither order of load and page-ready loses it. Whole lists are sorted by
 * VisitedTime before sending, single pushed tracks are sent one at a time, and an invalidated
 * customer resets the page through MessageHandle.Initialize. Events for any customer other than
 * the one in _customerContext are ignored. Shell mask events hide and show the web view, and shell
 * closing disposes the WebView2 wrapper.
 */
using Prism.Events;
using Prism.Regions;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Melverix.Linkup.Client.Modules.Session
{
    /// <summary>
    /// 客户轨迹视图。
    /// </summary>
    public partial class CustomerTrackListView : UserControl, IView
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly Core.LocalContextService _localContextService;
        private readonly Core.SessionContextService _sessionService;
        private readonly IRegionManager _regionManager;
        private BusyCoverAdapter _busyCoverAdapter;
        private Core.ConfigurationService _configurationService = ServiceUnity.ConfigurationService;
        /// <summary>
        /// Holds the customer whose track is on the page. It is compared by reference with each
        /// event's CustomerContext.
        /// </summary>
        private Core.CustomerContext _customerContext;
        /// <summary>
        /// Created once, so Setting returns this same instance every time.
        /// </summary>
        private ViewSetting _setting = new ViewSetting() { ScrollBarVisibility = ScrollBarVisibility.Disabled };
        /// <summary>
        /// Set to true by JavaScript_Action and never reset in this view. Every ExecuteJs method
        /// does nothing while it is false.
        /// </summary>
        private bool _isDomContentLoaded = false;
        /// <summary>
        /// The folder of the running executable, used as the root of the local HTML page.
        /// </summary>
        private string _exePath = System.IO.Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);

        /// <summary>
        /// Gets the view caption.
        /// </summary>
        public string Caption
        {
            get { return ShellLanguage.Current.Session_CustomerTrackListView_Caption; }
        }
        /// <summary>
        /// Gets the setting.
        /// </summary>
        public ViewSetting Setting
        {
            get { return _setting; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerTrackListView"/> class.
        /// </summary>
        public CustomerTrackListView()
        {
            // In the designer the constructor stops here, so no controls, services, web view or
            // subscriptions are set up.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }
            InitializeComponent();
            this._eventAggregator = ServiceUnity.EventAggregator;
            this._localContextService = ServiceUnity.LocalContextService;
            this._sessionService = ServiceUnity.SessionService;
            this._regionManager = ServiceUnity.RegionManager;

            // The web view is set up before InitEvent, so a handler that calls webView2Wrap never
            // finds it null.
            this.InitWebView();
            this.InitEvent();

            _busyCoverAdapter = new BusyCoverAdapter(rootGrid);
            // Alpha 255 makes the cover's background fully opaque white.
            _busyCoverAdapter.MaskerBackgroundBrush = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
        }

        /// <summary>
        /// 将此视图置顶。
        /// </summary>
        public void Active()
        {
            // Unlike the portal views, this view lives in the right region. Like them, it is added
            // on first use and only activated afterwards.
            var r = this._regionManager.Regions[MetadataProvider.RightRegionName];
            if (r.Views.Contains(this))
            {
                r.Activate(this);
            }
            else
            {
                r.Add(this);
            }
        }

        /// <summary>
        /// 初始化事件。
        /// </summary>
        private void InitEvent()
        {
            // PublisherThread runs each handler on the publishing thread, and the handlers touch
            // the web view, so these events must be published on the UI thread.
            this._eventAggregator.GetEvent<ShellClosingEvent>().Subscribe(this.OnShellClosing, ThreadOption.PublisherThread);
            this._eventAggregator.GetEvent<CustomerActivatedEvent>().Subscribe(this.OnCustomerActivated, ThreadOption.PublisherThread);
            this._eventAggregator.GetEvent<CustomerInvalidEvent>().Subscribe(this.OnCustomerInvalid, ThreadOption.PublisherThread);
            this._eventAggregator.GetEvent<CustomerWebpageVisitationTrackLoadedEvent>().Subscribe(this.OnCustomerWebpageVisitationTrackLoaded, ThreadOption.PublisherThread);
            this._eventAggregator.GetEvent<CustomerWebpageVisitationTrackPushedEvent>().Subscribe(this.OnCustomerWebpageVisitationTrackPushed, ThreadOption.PublisherThread);
            this._eventAggregator.GetEvent<ShellMaskHidEvent>().Subscribe(this.OnShellMaskHid, ThreadOption.PublisherThread);
            this._eventAggregator.GetEvent<ShellMaskShownEvent>().Subscribe(this.OnShellMaskShown, ThreadOption.PublisherThread);
        }

        #region Web

        private WebView2Wrap webView2Wrap;

        /// <summary>
        /// 初始化 WebView。
        /// </summary>
        private void InitWebView()
        {
            // The wrapper owns the WebView2 control from here on. OnShellClosing disposes it.
            webView2Wrap = new WebView2Wrap(this.webView);
            webView2Wrap.Crashed = (msg =>
            {
                // A crash is recorded as a client exception before the user is told.
                RunEnvironment.CreateClientException(msg);
                System.Windows.MessageBox.Show(msg, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Hand);
            });
            // Messages the page sends back arrive in JavaScript_Action, which is how the view
            // learns that the DOM is ready.
            webView2Wrap.Action = JavaScript_Action;
            // For example, with the executable in folder D, the page is
            // D/Html/Session_TrackList/<Language>/index.html.
            string path = System.IO.Path.Combine(this._exePath, "Html/Session_TrackList/" + ServiceUnity.ConfigurationService.Language);
            // DateTime.Now.Ticks changes on every run, so each start requests a different URL and
            // a cached copy of the page is not reused.
            webView2Wrap.Navigate("file:///" + path + "/index.html?" + DateTime.Now.Ticks);
        }

        /// <summary>
        /// 执行 Js。
        /// </summary>
        private void ExecuteJs_Initialize()
        {
            if (false == this._isDomContentLoaded)
            {
                return;
            }
            // Closing is checked as well, because OnShellClosing disposes the wrapper this call
            // would use.
            if (ServiceUnity.EnvironmentService.ShellView.IsClosing == true)
            {
                return;
            }
            webView2Wrap.ExecuteScriptAsync(@"MessageHandle.Initialize();");
        }

        /// <summary>
        /// 执行 Js。
        /// </summary>
        /// <param name="data">数据。</param>
        private void ExecuteJs_PushTrack(CustomerWebpageVisitationTrack data)
        {
            if (false == this._isDomContentLoaded)
            {
                return;
            }
            if (null == data)
            {
                return;
            }
            // The track is handed to the wrapper along with the script call. A null track was
            // already dropped above.
            this.webView2Wrap.ExecuteScriptWithJsonAsync(
                @"MessageHandle.PushTrack();",
                data
                );
        }

        /// <summary>
        /// 执行 Js。
        /// </summary>
        /// <param name="data">数据。</param>
        private void ExecuteJs_LoadTrackList(List<CustomerWebpageVisitationTrack> data)
        {
            if (false == this._isDomContentLoaded)
            {
                return;
            }
            if (data == null)
            {
                return;
            }
            this.webView2Wrap.ExecuteScriptWithJsonAsync(
                @"MessageHandle.LoadTrackList();",
                data
                );
        }

        /// <summary>
        /// 文档加载完成。
        /// </summary>
        /// <param name="msg0">Javascript 传过来的消息。</param>
        /// <param name="msg1">Javascript 传过来的消息。</param>
        private void JavaScript_Action(string msg0, string msg1)
        {
            // Only "DomContentLoaded" has an effect here. msg1 and every other message are
            // ignored.
            if (msg0 == "DomContentLoaded")
            {
                _isDomContentLoaded = true;
                if (_customerContext != null)
                {
                    if (_customerContext.WebpageVisitationTrackLoaded == true)
                    {
                        // This replays a list that loaded before the page was ready. For example,
                        // visits at 10:05 and 09:30 are sent as 09:30 and then 10:05. If the list
                        // has not loaded yet, OnCustomerWebpageVisitationTrackLoaded sends it
                        // later.
                        ExecuteJs_LoadTrackList(_customerContext.CustomerWebpageVisitationTrackList.Values.OrderBy(n => n.VisitedTime).ToList());
                    }
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when Shell Closing.
        /// </summary>
        /// <param name="args">The <see cref="Melverix.Linkup.Client.Core.ShellClosingEventArgs"/> instance containing the event data.</param>
        private void OnShellClosing(ShellClosingEventArgs args)
        {
            // The wrapper is disposed here, and the Count on the event args is increased
            // afterwards.
            webView2Wrap.Dispose();
            args.Count++;
        }

        /// <summary>
        /// Occurs when Customer Activated.
        /// </summary>
        /// <param name="args">The <see cref="Melverix.Linkup.Client.Core.CustomerActivatedEventArgs"/> instance containing the event data.</param>
        private void OnCustomerActivated(CustomerActivatedEventArgs args)
        {
            _customerContext = args.CustomerContext;
            // When the list is not loaded yet, the page is left as it is until the loaded event
            // for this context arrives.
            if (_customerContext.WebpageVisitationTrackLoaded == true)
            {
                ExecuteJs_LoadTrackList(_customerContext.CustomerWebpageVisitationTrackList.Values.OrderBy(n => n.VisitedTime).ToList());
            }
        }

        /// <summary>
        /// Occurs when Customer Invalid.
        /// </summary>
        /// <param name="args">The <see cref="Melverix.Linkup.Client.Core.CustomerInvalidEventArgs"/> instance containing the event data.</param>
        private void OnCustomerInvalid(CustomerInvalidEventArgs args)
        {
            // Only the first invalid event after an activation resets the page. Repeated ones
            // return here.
            if (_customerContext == null)
            {
                return;
            }
            _customerContext = null;
            ExecuteJs_Initialize();
        }

        /// <summary>
        /// Occurs when Customer WebpageVisitationTrack Loaded.
        /// </summary>
        /// <param name="args">The <see cref="Melverix.Linkup.Client.Core.CustomerWebpageVisitationTrackLoadedEventArgs"/> instance containing the event data.</param>
        private void OnCustomerWebpageVisitationTrackLoaded(CustomerWebpageVisitationTrackLoadedEventArgs args)
        {
            // A reference check: a list loaded for a customer the view has since moved away from
            // is not sent.
            if (_customerContext != args.CustomerContext)
            {
                return;
            }
            ExecuteJs_LoadTrackList(_customerContext.CustomerWebpageVisitationTrackList.Values.OrderBy(n => n.VisitedTime).ToList());
        }

        /// <summary>
        /// Occurs when Customer WebpageVisitationTrack Pushed.
        /// </summary>
        /// <param name="args">The <see cref="Melverix.Linkup.Client.Core.CustomerWebpageVisitationTrackPushedEventArgs"/> instance containing the event data.</param>
        private void OnCustomerWebpageVisitationTrackPushed(CustomerWebpageVisitationTrackPushedEventArgs args)
        {
            // The null check comes first, so pushes that arrive while no customer is active are
            // dropped.
            if (_customerContext == null || _customerContext != args.CustomerContext)
            {
                return;
            }
            ExecuteJs_PushTrack(args.Track);
        }

        /// <summary>
        /// Occurs when Shell Mask Hid.
        /// </summary>
        private void OnShellMaskHid()
        {
            // WebView2 draws in its own window above WPF content. It is shown again once the mask
            // is gone.
            this.webView.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Occurs when Shell Mask Shown.
        /// </summary>
        private void OnShellMaskShown()
        {
            // It is collapsed while the shell mask is up; otherwise it would cover the mask.
            this.webView.Visibility = Visibility.Collapsed;
        }

        #endregion
    }
}
