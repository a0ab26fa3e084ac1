using Melverix.Linkup.Server.Models.Dto;

namespace Melverix.Linkup.ApiContract {
    /// <summary>
    /// 员工登录结果
    /// </summary>
    public class StaffLoginResult {

        /// <summary>
        /// 登录令牌
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 员工
        /// </summary>
        public StaffOutDto Staff { get; set; }

        /// <summary>
        /// 站点
        /// </summary>
        public SiteOutDto Site { get; set; }

        /// <summary>
        /// 根组织架构
        /// </summary>
        public OrganizationOutDto RootOrganization { get; set; }
    }
}
