/*
 * Wraps a single boolean, StaffOnline, in its own result type.
 */
namespace Melverix.Linkup.ApiContract.CustomerVisiting
{
    public class AnyStaffOnlineResult
    {
        public bool StaffOnline { get; set; }
    }
}
