namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// Licence state kept by LocalContextService; nothing reads it.
    /// </summary>
    public class LicenseStatus
    {
    }
}
