/*
 * Separates plain logout from exiting the application; Logout is the zero default.
 */
namespace Melverix.Linkup.Client.Core
{
    public enum StaffLogoutedType
    {
        Logout = 0,

        ExitApplication = 1,
    }
}
