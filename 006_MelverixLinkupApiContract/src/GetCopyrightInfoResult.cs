namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 获取版权信息 结果
    /// </summary>
    public class GetCopyrightInfoResult
    {
        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// 网站名称
        /// </summary>
        public string WebSite { get; set; }
        /// <summary>
        /// 网站地址
        /// </summary>
        public string WebSiteHref { get; set; }
    }
}
