/*
 * Response holding only a staff member's nickname.
 */
namespace Melverix.Linkup.ApiContract.CustomerVisiting
{
    public class GetStaffResult
    {
        public string NickName { get; set; }
    }
}
