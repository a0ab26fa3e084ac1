namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 获取当前授权信息结果
    /// </summary>
    public class GetCurrentLicenseInfoResult
    {
        /// <summary>
        /// 当前授权信息 加密内容
        /// </summary>
        public string EncryptedCurrentLicenseItemString { get; set; }
    }
}
