/*
 * Keeps a WPF TabControl and a Prism region in step. Views added to the region become tab items
 * wrapped in a ScrollViewer, and removed views lose their tabs. Selecting a tab activates its
 * view, and a view that becomes active selects its tab. Each tab's Tag holds its view object,
 * which is how every handler matches tabs to views. Nothing syncs until Attach is called, and
 * every handler calls Detach once its control or region has been garbage collected.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Shell
{
    public class TabControlRegionBehavior
    {
        /// <summary>
        /// Weak references keep this behavior from holding the control or region alive. Target
        /// turns null after collection, and each handler checks for that.
        /// </summary>
        private readonly WeakReference _owner;
        private readonly WeakReference _region;

        public TabControlRegionBehavior(TabControl owner, Prism.Regions.IRegion region)
        {
            _owner = new WeakReference(owner);
            _region = new WeakReference(region);
        }

        /// <summary>
        /// Subscribes to the region's Views and ActiveViews changes and to the control's
        /// SelectionChanged; a side already collected is skipped.
        /// </summary>
        public void Attach()
        {
            var region = _region.Target as Prism.Regions.IRegion;
            if (region != null)
            {
                region.Views.CollectionChanged += Views_CollectionChanged;
                region.ActiveViews.CollectionChanged += ActiveViews_CollectionChanged;
            }

            var tabControl = _owner.Target as TabControl;
            if (tabControl != null)
            {
                tabControl.SelectionChanged += TabControl_SelectionChanged;
            }
        }

        /// <summary>
        /// Removes the same three handlers; removing a handler that is not subscribed has no
        /// effect, so repeated calls do nothing more.
        /// </summary>
        public void Detach()
        {
            var region = _region.Target as Prism.Regions.IRegion;
            if (region != null)
            {
                region.Views.CollectionChanged -= Views_CollectionChanged;
                region.ActiveViews.CollectionChanged -= ActiveViews_CollectionChanged;
            }

            var tabControl = _owner.Target as TabControl;
            if (tabControl != null)
            {
                tabControl.SelectionChanged -= TabControl_SelectionChanged;
            }
        }


        /// <summary>
        /// Deactivates every active view still in the region, then activates the view stored in the
        /// newly selected tab's Tag.
        /// </summary>
        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var region = _region.Target as Prism.Regions.IRegion;
            if (region == null)
            {
                this.Detach();
                return;
            }
            var tabControl = sender as TabControl;
            // SelectedItem can be null, for example once the last tab is removed; then all views
            // are deactivated and none is activated.
            var selectedTab = tabControl.SelectedItem as TabItem;

            // Store current active views
            var previouslyActiveViews = region.ActiveViews.ToList();

            // Only deactivate previously active views that still belong to this region
            foreach (var view in previouslyActiveViews)
            {
                if (region.Views.Contains(view))
                    region.Deactivate(view);
            }

            // Activate the new selected view if it belongs to this region
            if (selectedTab != null &&
                !region.ActiveViews.Contains(selectedTab.Tag) &&
                region.Views.Contains(selectedTab.Tag))
            {
                region.Activate(selectedTab.Tag);
            }
        }

        /// <summary>
        /// Only Add is handled: each newly active view selects its tab, which raises
        /// SelectionChanged and so deactivates the other views. Removals leave the selection as it
        /// is.
        /// </summary>
        private void ActiveViews_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var tabControl = _owner.Target as TabControl;
            if (tabControl == null)
            {
                this.Detach();
                return;
            }

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var newItem in e.NewItems)
                    {
                        // Sync TabControl selection with newly active view
                        var correspondingTab = FindTabItem(tabControl, newItem);
                        if (correspondingTab != null)
                        {
                            correspondingTab.IsSelected = true;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// On Add, each new UIElement view is wrapped in a ScrollViewer inside a new TabItem; items
        /// that are not UIElements are skipped. On Remove, every tab whose Tag is the removed view
        /// is deleted.
        /// </summary>
        private void Views_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            TabControl owner = _owner.Target as TabControl;
            if (owner == null)
            {
                this.Detach();
                return;
            }

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (object item in e.NewItems)
                    {
                        if (owner.Items.Contains(item))
                        {
                            continue;
                        }

                        UIElement viewItem = item as UIElement;
                        if (viewItem != null)
                        {
                            var tabItem = new TabItem();
                            var view = item as Core.IView;
                            // The tab needs Caption and Setting from IView, so a UIElement that
                            // lacks it stops the add with an exception.
                            if (view == null) throw new Exception($"{item.GetType().Name} needs to inherit from {nameof(Melverix.Linkup.Client.Core.BaseView)}");

                            var fe = item as FrameworkElement;
                            if (fe != null)
                                fe.Margin = new Thickness(0);

                            // 包装在滚动区域内
                            ScrollViewer scroll = new ScrollViewer();
                            scroll.Margin = new Thickness(0);
                            scroll.Content = item;

                            tabItem.Tag = item;
                            // The view's Setting picks the vertical scroll bar mode, with Auto
                            // when the view has no Setting.
                            if (view.Setting != null)
                                scroll.VerticalScrollBarVisibility = view.Setting.ScrollBarVisibility;
                            else
                                scroll.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;

                            tabItem.Content = scroll;
                            tabItem.Header = view.Caption;

                            owner.Items.Add(tabItem);
                        }
                    }
                    break;

                case NotifyCollectionChangedAction.Remove:
                    foreach (object oldItem in e.OldItems)
                    {
                        // Matching tabs are collected first because removing from owner.Items
                        // while enumerating it would break the loop. Tags are compared by
                        // reference, so every tab holding the view is removed.
                        var itemsToRemove = new List<TabItem>();
                        foreach (TabItem tab in owner.Items)
                        {
                            if (tab.Tag == oldItem)
                                itemsToRemove.Add(tab);
                        }

                        foreach (var itemToRemove in itemsToRemove)
                        {
                            owner.Items.Remove(itemToRemove);
                        }
                    }
                    break;
            }
        }

        // Helper to find tab corresponding to a view
        private TabItem FindTabItem(TabControl tabControl, object view)
        {
            // Returns the first tab whose Tag is the same reference as the view, or null, in which
            // case the selection is left unchanged.
            foreach (TabItem item in tabControl.Items)
            {
                if (item.Tag == view) return item;
            }
            return null;
        }
    }
}
