/*
 * A tab whose content is a horizontal row of named NavigationPanels. CreatePanel builds a panel
 * and adds it through AddPanel. AddPanel skips only an instance it already holds, so two panels
 * may share a name, and FindPanel then returns the first. RefreshAuthorization re-checks the
 * stored keys of the tab, each panel and each element against the local context service.
 */
using Navigation.Panels;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Shell;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace Navigation.Tabs
{
    internal class NavigationTab : TabItem
    {
        private StackPanel panelHost = new StackPanel();
        private List<NavigationPanel> panels = new List<NavigationPanel>();
        private static LocalContextService contextService;
        public string AuthorizeKey { get; set; } 
        public NavigationTab()
        {
            // Makes WPF look up the theme style keyed by this type rather than by TabItem.
            this.DefaultStyleKey = typeof(NavigationTab);
            panelHost.Orientation = Orientation.Horizontal;
            contextService = ServiceUnity.LocalContextService;
            this.AddChild(panelHost);
        }
        public void AddPanel(NavigationPanel panel)
        {
            // Containment is by reference, so adding the same panel twice adds it once.
            if (panels.Contains(panel))
                return;
            panels.Add(panel);
            panelHost.Children.Add(panel);
        }
        public NavigationPanel CreatePanel(string name)
        {
            NavigationPanel panel = new NavigationPanel();
            panel.Name = name;
            AddPanel(panel);
            return panel;
        }
        public NavigationPanel FindPanel(string name)
        {
            foreach (NavigationPanel panel in panels) {
                if (panel.Name == name)
                    return panel;
            }
            return null;
        }

        public List<NavigationPanel> GetPanels()
        {
            return panels.ToList();
        }

        public void RefreshAuthorization()
        {
            // A hidden tab returns at once and leaves its panels and elements as they were. With
            // no context service, everything becomes visible.
            if(ServiceUnity.LocalContextService != null && !ServiceUnity.LocalContextService.CheckAuthorize(AuthorizeKey))
            {
                this.Visibility = Visibility.Collapsed;
                return;
            }
            this.Visibility = Visibility.Visible;
            if (panels.Count>0)
            {
                foreach (NavigationPanel panel in panels)
                {
                    if (ServiceUnity.LocalContextService != null && !ServiceUnity.LocalContextService.CheckAuthorize(panel.AuthorizeKey))
                    {
                        panel.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        panel.Visibility = Visibility.Visible;
                    }
                    // Elements are checked even inside a collapsed panel, so their own visibility
                    // is already right when the panel is shown again.
                    var items = panel.GetElements();
                    if (items == null)
                        continue;
                    foreach (UIElement item in items)
                    {
                        var fe = item as FrameworkElement;
                        if (fe == null)
                            continue;
                        // Elements other than NavigationButton have no stored key and are checked
                        // with the empty string.
                        string key = string.Empty;
                        NavigationButton nb = fe as NavigationButton;
                        if (nb != null)
                            key = nb.AuthorizeKey;
                        if (ServiceUnity.LocalContextService != null && !ServiceUnity.LocalContextService.CheckAuthorize(key))
                        {
                            fe.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            fe.Visibility = Visibility.Visible;
                        }
                    }
                }
            }
        }
    }
}
