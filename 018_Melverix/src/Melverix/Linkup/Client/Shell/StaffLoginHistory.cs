/*
 * Site code and account pair identifying one staff login.
 */
namespace Melverix.Linkup.Client.Shell
{
    public class StaffLoginHistory
    {
        public string SiteCode { get; set; }
        public string Account { get; set; }
    }
}
