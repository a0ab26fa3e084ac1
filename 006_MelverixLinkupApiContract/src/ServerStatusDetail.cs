using System.Collections.Generic;

namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 服务器状态详情
    /// </summary>
    public class ServerStatusDetail
    {
        /// <summary>
        /// 站点列表
        /// </summary>
        public List<ServerStatusDetail_Site> SiteList { get; set; } = new List<ServerStatusDetail_Site>();
    }
}
