// A small stand-in for the Prism library's regions (Prism.Regions), written for this project:
// a region holds views and the active ones, both as observable collections; the region manager
// finds regions by name. No WPF types here; the WPF side is in RegionManager.cs and
// StandardRegionAdapters.cs.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Prism.Regions
{
    public interface IViewsCollection : IEnumerable<object>, INotifyCollectionChanged
    {
        bool Contains(object value);
    }

    public interface IRegion
    {
        string Name { get; set; }

        IViewsCollection Views { get; }

        IViewsCollection ActiveViews { get; }

        /// <summary>Adds a view; a view already in the region is refused.</summary>
        void Add(object view);

        void Activate(object view);

        void Deactivate(object view);
    }

    public interface IRegionCollection : IEnumerable<IRegion>
    {
        /// <summary>The region of that name; KeyNotFoundException when there is none.</summary>
        IRegion this[string regionName] { get; }

        void Add(IRegion region);
    }

    public interface IRegionManager
    {
        IRegionCollection Regions { get; }
    }

    internal class ViewsCollection : ObservableCollection<object>, IViewsCollection
    {
    }

    /// <summary>A region in which any number of views can be active.</summary>
    public class Region : IRegion
    {
        private readonly ViewsCollection views = new ViewsCollection();
        private readonly ViewsCollection activeViews = new ViewsCollection();

        public string Name { get; set; }

        public IViewsCollection Views => views;

        public IViewsCollection ActiveViews => activeViews;

        public void Add(object view)
        {
            if (view == null) throw new ArgumentNullException(nameof(view));
            if (views.Contains(view))
                throw new InvalidOperationException($"The view is already in the region '{Name}'.");
            views.Add(view);
        }

        public virtual void Activate(object view)
        {
            if (!views.Contains(view))
                throw new ArgumentException($"The view is not in the region '{Name}'.", nameof(view));
            if (!activeViews.Contains(view))
                activeViews.Add(view);
        }

        public virtual void Deactivate(object view)
        {
            activeViews.Remove(view);
        }
    }

    /// <summary>A region with at most one active view: activating one deactivates the other.</summary>
    public class SingleActiveRegion : Region
    {
        public override void Activate(object view)
        {
            foreach (var active in new List<object>(ActiveViews))
            {
                if (active != view)
                    Deactivate(active);
            }
            base.Activate(view);
        }
    }

    internal class RegionCollection : IRegionCollection
    {
        private readonly Dictionary<string, IRegion> regions = new Dictionary<string, IRegion>();

        public IRegion this[string regionName]
        {
            get
            {
                IRegion region;
                if (!regions.TryGetValue(regionName, out region))
                    throw new KeyNotFoundException($"The region manager does not contain the region '{regionName}'.");
                return region;
            }
        }

        public void Add(IRegion region)
        {
            if (regions.ContainsKey(region.Name))
                throw new ArgumentException($"A region named '{region.Name}' is already registered.");
            regions.Add(region.Name, region);
        }

        public IEnumerator<IRegion> GetEnumerator() => regions.Values.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
