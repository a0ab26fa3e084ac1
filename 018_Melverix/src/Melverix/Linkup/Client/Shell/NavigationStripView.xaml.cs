/*
 * Builds a ribbon of tabs, panels and buttons inside the tab control from navigation paths, and
 * keeps each button's enabled and visible state current. Register calls become a codon for
 * RegisterCodon, which accepts only the "ms" protocol. CreateItem then walks the path's first
 * three segments, reusing any tab, panel or element already there by name and creating the rest.
 * Update walks the same way through UpdateItem, but every level must already exist. Each created
 * element joins a tracked list, which a thread-pool timer reads every 300 ms to re-run the codon's
 * state functions on the UI thread.
 */
using Navigation;
using Navigation.Panels;
using Navigation.Tabs;
using Prism.Events;
using Melverix.Linkup.Client.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;

namespace Melverix.Linkup.Client.Shell
{
    /// <summary>
    /// NavigationStripView.xaml 的交互逻辑
    /// </summary>
    public partial class NavigationStripView : System.Windows.Controls.UserControl, INavigationHost
    {
        /// <summary>
        /// Static, so each construction of the view overwrites the one value that all instances
        /// share.
        /// </summary>
        private static IEventAggregator aggregator;
        /// <summary>
        /// Created in the constructor; it is disposed only when a dispatcher call is cancelled
        /// during a pass.
        /// </summary>
        private Timer refreshTimer;
        /// <summary>
        /// Holds the elements built by CreateItem. The registering thread writes it and the timer
        /// reads it, so both sides lock on the list itself.
        /// </summary>
        private List<FrameworkElement> trackedElements = new List<FrameworkElement>();
        /// <summary>
        /// Set while a pass runs, so a tick that arrives before the previous pass ends returns at
        /// once instead of overlapping it.
        /// </summary>
        private bool isRefreshing = false;

        /// <summary>
        /// The host's visual is this control itself.
        /// </summary>
        public System.Windows.UIElement View { get { return this; } }

        public NavigationStripView(IEventAggregator eventAggregator)
        {
            InitializeComponent();
            aggregator = eventAggregator;
            // Due time 0 and period 300 start the first pass immediately and repeat it every 300
            // ms on thread-pool threads. That is why the callback reaches the elements only
            // through the dispatcher.
            refreshTimer = new Timer(OnRefreshTimer, null, 0, 300);
            InitializeNavigation();
        }

        private void InitializeNavigation()
        {
        }

        private void OnRefreshTimer(object state)
        {
            if (isRefreshing)
                return;
            if(trackedElements == null)
                return;
            isRefreshing = true;
            List<FrameworkElement> items;
            // Copies the list under the lock, so registrations made during the pass do not change
            // the collection being iterated.
            lock (trackedElements)
                items = trackedElements.ToList();
            try
            {
                foreach (FrameworkElement uie in items)
                {
                    System.Windows.Application app = System.Windows.Application.Current;
                    // With no application the rest of the pass is skipped.
                    if(app == null)
                        break;
                    NavigationCodon o = null;
                    // Tag is read on the UI thread because the element belongs to that thread. The
                    // codon that CreateElement stored there supplies the state functions.
                    app.Dispatcher.Invoke(() =>
                    {
                        if (uie != null)
                            o = uie.Tag as NavigationCodon;
                    });
                    // The first element without a codon tag ends the pass, so elements after it
                    // are not refreshed on this tick.
                    if (o == null)
                        break;
                    // Both functions run on the UI thread. A function left null keeps whatever
                    // state the element already has.
                    app.Dispatcher.Invoke(() =>
                    {
                        if (o.IsEnableFunc != null)
                            uie.IsEnabled = o.IsEnableFunc();
                        if (o.VisibilityFunc != null)
                            uie.Visibility = o.VisibilityFunc();
                    });
                }
            }
            catch (TaskCanceledException)
            {
                // A cancelled dispatcher call stops the timer, so no further passes occur.
                refreshTimer.Dispose();
            }
            catch
            {
                // A failing enable or visibility function ends this pass; the next tick retries.
            }
            // Reached after every pass so that later passes run.
            isRefreshing = false;
        }

        public void Register(string path)
        {
            // A path alone registers a codon with no action.
            Register(path, null);
        }

        public void Register(string path, Action action)
        {
            NavigationCodon codon = new NavigationCodon(path);
            codon.Action = action;
            Register(codon);
        }

        public void Register(NavigationCodon codon)
        {
            // A null codon is ignored rather than raising.
            if(codon == null)
                return;
            RegisterCodon(codon);
        }

        public void Update(string path)
        {
            // Only this fresh codon's path segments and their properties are used. The existing
            // element keeps the codon in its Tag, so its action and state functions are unchanged.
            NavigationCodon codon = new NavigationCodon(path);
            UpdateCodon(codon);
        }

        private void UpdateCodon(NavigationCodon e)
        {
            // Only the "ms" protocol is handled; any other value throws NotImplementedException
            // back to the caller of Update.
            switch (e.Path.Protocol)
            {
                case "ms":
                    UpdateItem(e);
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        private void RegisterCodon(NavigationCodon e)
        {
            // Uses the same protocol rule as UpdateCodon: "ms" creates items, and anything else
            // throws to the Register caller.
            switch (e.Path.Protocol)
            {
                case "ms":
                    CreateItem(e);
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        private void CreateItem(NavigationCodon e)
        {
            // Segment 0 names the tab, segment 1 the panel inside it and segment 2 the element
            // inside that. A null segment ends the walk, so a path may register only a tab, or a
            // tab and a panel.
            NavigationPathCodon tabItemCodon = e.Path.Get(0);
            if (tabItemCodon == null)
                return;
            NavigationTab tab = null;
            // Tabs are matched by Name. A second path under the same first segment therefore
            // reuses the tab and ignores its label, order and authorize properties.
            foreach (var item in tabControl.Items)
            {
                var tabItem = item as NavigationTab;
                if (tabItem.Name == tabItemCodon.Name)
                {
                    tab = tabItem;
                    break;
                }
            }
            if (tab == null)
            {
                tab = new NavigationTab();
                tab.Name = tabItemCodon.Name;
                // The header is the "label" property when given, else the segment name.
                if (tabItemCodon.Propertys.Keys.Contains("label"))
                {
                    tab.Header = tabItemCodon.Propertys["label"];
                }
                else
                {
                    tab.Header = tabItemCodon.Name;
                }
                if(!tabItemCodon.Propertys.Keys.Contains("order"))
                    tabControl.Items.Add(tab);
                else
                {
                    // The order property is an insert index among the tabs already present. With
                    // tabs A and B in place, order 1 puts the new tab between them. An order above
                    // the current count is out of range for the insert.
                    int order = Convert.ToInt32(tabItemCodon.Propertys["order"]);
                    tabControl.Items.Insert(order, tab);
                }
                if (tabItemCodon.Propertys.ContainsKey("authorize"))
                {
                    var v = tabItemCodon.Propertys["authorize"];
                    // An empty authorize value leaves the tab with no key and its default
                    // visibility.
                    if (!string.IsNullOrEmpty(v))
                    {
                        tab.AuthorizeKey = v;
                        // Authorization is checked once, at creation. Without a context service
                        // the tab is shown; otherwise CheckAuthorize decides.
                        // NavigationTab.RefreshAuthorization can re-evaluate it later.
                        if (ServiceUnity.LocalContextService != null && !ServiceUnity.LocalContextService.CheckAuthorize(v))
                        {
                            tab.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            tab.Visibility = Visibility.Visible;
                        }
                    }
                }
            }
            tabItemCodon = e.Path.Get(1);
            if (tabItemCodon == null)
                return;
            // Panels are found by name within the tab. A new panel's authorize value is stored and
            // checked even when empty, unlike for tabs and elements.
            var wrapPanel = tab.FindPanel(tabItemCodon.Name);
            if (wrapPanel == null)
            {
                wrapPanel = tab.CreatePanel(tabItemCodon.Name);
                if (tabItemCodon.Propertys.ContainsKey("authorize"))
                {
                    var v = tabItemCodon.Propertys["authorize"];
                    wrapPanel.AuthorizeKey = v;
                    if (ServiceUnity.LocalContextService != null && !ServiceUnity.LocalContextService.CheckAuthorize(v))
                    {
                        wrapPanel.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        wrapPanel.Visibility = Visibility.Visible;
                    }
                }
            }
            tabItemCodon = e.Path.Get(2);
            if (tabItemCodon == null)
                return;
            var element = wrapPanel.FindElement(tabItemCodon.Name);
            if (element == null)
            {
                element = CreateElement(e, tabItemCodon);
                // The name is set so that a later FindElement with the same segment name finds
                // this element and skips creating another.
                if (element is Control)
                    ((Control)element).Name = tabItemCodon.Name;
                // Replaces the uniform margin of 2 set in CreateButton with 5 on the left and
                // right only.
                element.Margin = new Thickness(5, 0, 5, 0);
                element.Height = 32;
                wrapPanel.AddElement(element);
                // Added under the lock shared with the timer, so the element's state functions are
                // re-run from the next tick on.
                lock (trackedElements)
                    trackedElements.Add(element);
                if (tabItemCodon.Propertys.ContainsKey("authorize"))
                {
                    var v = tabItemCodon.Propertys["authorize"];
                    if (!string.IsNullOrEmpty(v))
                    {
                        // The key is kept on the button so that NavigationTab.RefreshAuthorization
                        // can check it again.
                        NavigationButton nb = element as NavigationButton;
                        if (nb != null)
                            nb.AuthorizeKey = v;
                        if (ServiceUnity.LocalContextService != null && !ServiceUnity.LocalContextService.CheckAuthorize(v))
                        {
                            element.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            element.Visibility = Visibility.Visible;
                        }
                    }
                }
                if (tabItemCodon.Propertys.ContainsKey("dictionaryKey"))
                {
                    var v = tabItemCodon.Propertys["dictionaryKey"];
                    if (!string.IsNullOrEmpty(v))
                    {
                        if (Application.Current != null)
                        {
                            // The dictionaryKey property names a Style in the application
                            // resources. When no such Style is found, the button keeps its default
                            // look.
                            var style = Application.Current.TryFindResource(v) as Style;
                            NavigationButton b = element as NavigationButton;
                            if (style!=null)
                            {
                                b.Style = style;
                            }
                        }
                    }
                }
            }
        }

        private void UpdateItem(NavigationCodon e)
        {
            // Walks the same three segments as CreateItem but creates nothing. A tab, panel or
            // element that cannot be found by name raises ArgumentOutOfRangeException carrying
            // that name.
            NavigationPathCodon tabItemCodon = e.Path.Get(0);
            if (tabItemCodon == null)
                return;
            NavigationTab tab = null;
            foreach (var item in tabControl.Items)
            {
                var tabItem = item as NavigationTab;
                if (tabItem.Name == tabItemCodon.Name)
                {
                    tab = tabItem;
                    break;
                }
            }
            if (tab == null)
                throw new ArgumentOutOfRangeException(tabItemCodon.Name);
            if (tabItemCodon.Propertys != null)
            {
                // Only the tab's label can change here; the panel segment serves only to locate
                // the element.
                if (tabItemCodon.Propertys.Keys.Contains("label"))
                    tab.Header = tabItemCodon.Propertys["label"];
            }
            tabItemCodon = e.Path.Get(1);
            if (tabItemCodon == null)
                return;
            var wrapPanel = tab.FindPanel(tabItemCodon.Name);
            if (wrapPanel == null)
                throw new ArgumentOutOfRangeException(tabItemCodon.Name);
            tabItemCodon = e.Path.Get(2);
            if (tabItemCodon == null)
                return;
            var element = wrapPanel.FindElement(tabItemCodon.Name);
            if (element == null)
                throw new ArgumentOutOfRangeException(tabItemCodon.Name);
            
            // Element changes apply only when the path reaches segment 2. A path that ends at the
            // tab or panel updates at most the tab label.
            ApplyProperties(element, tabItemCodon);
        }
        private FrameworkElement CreateElement(NavigationCodon e, NavigationPathCodon o)
        {
            // CreateButton always yields a NavigationButton, so the NavigationButton casts in
            // CreateItem succeed for elements built here.
            FrameworkElement element = CreateButton(e, o);
            // The codon in Tag is what the refresh timer reads back to find the element's state
            // functions.
            element.Tag = e;
            if(Application.Current!=null && Application.Current.Dispatcher!=null)
            {
                // Applies the state functions once, straight away, so the element starts in the
                // right state instead of waiting for the first timer tick.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    if (e.IsEnableFunc != null)
                        element.IsEnabled = e.IsEnableFunc();
                    if (e.VisibilityFunc != null)
                        element.Visibility = e.VisibilityFunc();
                });
            }
            return element;
        }

        private FrameworkElement CreateButton(NavigationCodon e, NavigationPathCodon o)
        {
            NavigationButton result = new NavigationButton(e, o);
            result.Margin = new Thickness(2);
            return result;
        }

        private void ApplyProperties(UIElement e, NavigationPathCodon o)
        {
            if (o.Propertys != null)
            {
                // Values are parsed strictly. Boolean.Parse accepts only "true" or "false" in any
                // letter case, and int.Parse turns "12" into Number 12. Other text throws
                // FormatException out of Update.
                if (o.Propertys.Keys.Contains("enable"))
                    e.IsEnabled = Boolean.Parse(o.Propertys["enable"]);
                // Label and number apply only to NavigationButton elements; other elements take
                // just the enable flag.
                if (e is NavigationButton)
                {
                    NavigationButton nb = (NavigationButton)e;
                    if (o.Propertys.Keys.Contains("label"))
                        nb.Content = o.Propertys["label"];
                    if (o.Propertys.Keys.Contains("number"))
                        nb.Number =int.Parse(o.Propertys["number"]);                    
                }
            }
        }
    }
}
