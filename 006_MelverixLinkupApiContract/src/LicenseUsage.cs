using System;

namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 授权使用情况
    /// </summary>
    public class LicenseUsage
    {
        /// <summary>
        /// API 地址
        /// </summary>
        public string ApiAddress { get; set; }
        /// <summary>
        /// 最大域数量
        /// </summary>
        public int MaxDomainCount { get; set; }
        /// <summary>
        /// 最大站点数量
        /// </summary>
        public int MaxSiteCount { get; set; }
        /// <summary>
        /// 最大客服数量
        /// </summary>
        public int MaxStaffCount { get; set; }
        /// <summary>
        /// 过期时间
        /// </summary>
        public DateTime ExpireDate { get; set; }
        /// <summary>
        /// 当前域数量
        /// </summary>
        public int CurrentDomainCount { get; set; }
        /// <summary>
        /// 当前站点数量
        /// </summary>
        public int CurrentSiteCount { get; set; }
        /// <summary>
        /// 当前客服数量
        /// </summary>
        public int CurrentStaffCount { get; set; }
    }
}
