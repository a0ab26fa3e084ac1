using Melverix.Linkup.Client.Core;

namespace Melverix.Linkup.Client.Modules.Session
{
    /// <summary>
    /// Region of the session external data portal.
    /// </summary>
    internal static class ViewNames
    {
        public const string SessionRegionName = RegionNames.SessionExternalData;
    }
}
