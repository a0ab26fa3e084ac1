namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 概要统计数据
    /// </summary>
    public class OverallDataSummaryOutDto
    {
        /// <summary>
        /// 域名数量
        /// </summary>
        public int DomainCount { get; set; }


        /// <summary>
        /// 站点数量
        /// </summary>
        public int SiteCount { get; set; }


        /// <summary>
        /// 员工数量
        /// </summary>
        public int StaffCount { get; set; }


        /// <summary>
        /// 会话数量
        /// </summary>
        public int SessionCount { get; set; }
    }
}
