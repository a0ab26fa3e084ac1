/*
 * Lets Prism use a TabControl as a region. Adapt rejects a control bound through ItemsSource with
 * InvalidOperationException; otherwise it copies the control's existing items into the region.
 * Besides the base behaviors, each region gets a TabControlRegionBehavior tied to it and to the
 * control. CreateRegion makes it a SingleActiveRegion, so only one view is active at a time.
 */
using Prism.Regions;
using Melverix.Linkup.Client.Shell;
using System;
using System.Windows.Controls;

namespace Shell.Regions
{
    internal class TabControlRegionAdapter : RegionAdapterBase<TabControl>
    {
        public TabControlRegionAdapter(IRegionBehaviorFactory behaviorFactory)
            : base(behaviorFactory)
        {
        }

        /// <summary>
        /// Adapts a System.Windows.Controls.TabControl to an IRegion interface so it can be used as a region.
        /// </summary>
        /// <param name="region">The new region being used.</param>
        /// <param name="regionTarget">The object to adapt.</param>
        protected override void Adapt(IRegion region, TabControl regionTarget)
        {
            if (region == null) new ArgumentNullException(nameof(region));
            if (regionTarget == null) throw new ArgumentNullException(nameof(regionTarget));

            bool bindingSet = regionTarget.ItemsSource != null;
            
            if (bindingSet)
            {
                throw new InvalidOperationException();
            }
            else
            {
                // Items declared on the control before adaptation become region views in their
                // existing order.
                if (regionTarget.Items.Count > 0)
                {
                    foreach (object item in regionTarget.Items)
                    {
                        region.Add(item);
                    }
                }
            }
        }
        protected override void AttachBehaviors(IRegion region, TabControl regionTarget)
        {
            base.AttachBehaviors(region, regionTarget);
            // Attached after the base behaviors, pairing this control with this region.
            var behavior = new TabControlRegionBehavior(regionTarget, region);
            behavior.Attach();
       }
	  protected override void AttachDefaultBehaviors(IRegion region, TabControl regionTarget)
        {
            base.AttachDefaultBehaviors(region, regionTarget);
        }
        protected override IRegion CreateRegion()
        {
            return new SingleActiveRegion();
        }
    }
}
