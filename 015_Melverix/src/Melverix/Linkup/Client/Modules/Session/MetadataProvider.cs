using Melverix.Linkup.Client.Core;

namespace Melverix.Linkup.Client.Modules.Session
{
    /// <summary>
    /// Regions of the customer panels: the left one holds the remark and external data portals,
    /// the right one the track list tab.
    /// </summary>
    internal static class MetadataProvider
    {
        public const string LeftRegionName = RegionNames.CustomerExternalData;

        public const string RightRegionName = RegionNames.ShellRightRegion;
    }
}
