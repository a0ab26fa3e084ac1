/*
 * Response payload that carries only one string: the login account.
 */
namespace Melverix.Linkup.ApiContract
{
    public class ResetPasswordResult
    {
        /// <summary>
        /// 登录账号
        /// </summary>
        public string Account { get; set; }
    }
}
