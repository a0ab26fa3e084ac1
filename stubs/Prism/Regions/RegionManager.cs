// A small stand-in for the Prism library's RegionManager (Prism.Regions), written for this
// project. It holds the regions by name, and gives the attached property by which a control in
// XAML becomes a region:
//   xmlns:prism="clr-namespace:Prism.Regions;assembly=Prism"
//   <ContentControl prism:RegionManager.RegionName="ContentRegion"/>
// The control becomes a region of the region manager set (SetRegionManager) on it or on a parent
// (the shell window), through the adapter mapped to its type, when UpdateRegions runs or when the
// control is loaded.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using CommonServiceLocator;

namespace Prism.Regions
{
    public class RegionManager : IRegionManager
    {
        private static readonly List<WeakReference> pendingTargets = new List<WeakReference>();

        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(OnRegionNameChanged));

        public static readonly DependencyProperty RegionManagerProperty = DependencyProperty.RegisterAttached(
            "RegionManager", typeof(IRegionManager), typeof(RegionManager), new PropertyMetadata(null));

        public IRegionCollection Regions { get; } = new RegionCollection();

        public static void SetRegionName(DependencyObject regionTarget, string regionName)
        {
            regionTarget.SetValue(RegionNameProperty, regionName);
        }

        public static string GetRegionName(DependencyObject regionTarget)
        {
            return (string)regionTarget.GetValue(RegionNameProperty);
        }

        public static void SetRegionManager(DependencyObject target, IRegionManager value)
        {
            target.SetValue(RegionManagerProperty, value);
        }

        public static IRegionManager GetRegionManager(DependencyObject target)
        {
            return (IRegionManager)target.GetValue(RegionManagerProperty);
        }

        /// <summary>Makes regions of the named controls that now have a region manager above them.</summary>
        public static void UpdateRegions()
        {
            foreach (var reference in pendingTargets.ToArray())
            {
                var target = reference.Target as DependencyObject;
                if (target == null)
                {
                    pendingTargets.Remove(reference);
                    continue;
                }
                var regionManager = FindRegionManager(target);
                if (regionManager == null)
                    continue;
                pendingTargets.Remove(reference);
                var mappings = ServiceLocator.Current.GetInstance<RegionAdapterMappings>();
                var region = mappings.GetMapping(target.GetType()).Initialize(target, GetRegionName(target));
                regionManager.Regions.Add(region);
            }
        }

        private static void OnRegionNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            pendingTargets.Add(new WeakReference(d));
            if (d is FrameworkElement element)
                element.Loaded += (s, a) => UpdateRegions();
        }

        private static IRegionManager FindRegionManager(DependencyObject target)
        {
            for (var current = target; current != null;)
            {
                var regionManager = GetRegionManager(current);
                if (regionManager != null)
                    return regionManager;
                current = LogicalTreeHelper.GetParent(current)
                    ?? (current is Visual ? VisualTreeHelper.GetParent(current) : null);
            }
            return null;
        }
    }
}
