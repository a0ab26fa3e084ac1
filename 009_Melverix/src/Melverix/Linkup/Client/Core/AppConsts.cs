/*
 * Holds one shared constant: the admin account name string "admin".
 */
namespace Melverix.Linkup.Client.Core
{
    public static class AppConsts
    {
        public const string AdminAccount = "admin";
    }
}
