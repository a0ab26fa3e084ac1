using Melverix.Linkup.Client.Core;

namespace Melverix.Linkup.Client.Modules.Session
{
    /// <summary>
    /// Region of the staff status view, as the Shell declares it.
    /// </summary>
    internal static class RegionName
    {
        public const string SESSION = RegionNames.StaffStatusArea;
    }
}
