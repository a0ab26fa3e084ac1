namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 域使用情况
    /// </summary>
    public class DomainUsage
    {
        /// <summary>
        /// 最大站点数量
        /// </summary>
        public int MaxSiteCount { get; set; }
        /// <summary>
        /// 最大客服数量
        /// </summary>
        public int MaxStaffCount { get; set; }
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
