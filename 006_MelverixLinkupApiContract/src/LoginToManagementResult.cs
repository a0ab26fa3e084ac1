using Melverix.Linkup.Server.Models.Dto;

namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// Login reply: a token, the signed-in staff member and their root organization.
    /// </summary>
    public class LoginToManagementResult
    {
        /// <summary>
        /// 登录Token
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 登录员工信息
        /// </summary>
        public StaffOutDto Staff { get; set; }

        /// <summary>
        /// 员工所属的根组织机构信息
        /// </summary>
        public OrganizationOutDto RootOrganization { get; set; }
    }
}
