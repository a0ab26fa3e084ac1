namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 保存授权参数
    /// </summary>
    public class SaveLicenseArgs
    {
        /// <summary>
        /// 授权码
        /// </summary>
        public string LicenseCode { get; set; }
    }
}
