namespace Melverix.Linkup.ApiContract
{
    using Melverix.Linkup.Infrastructure;

    public class RunEnvironmentDto
    {
        /// <summary>
        /// CustomerId is a string here, while the message contracts carry customer IDs as Guid.
        /// </summary>
        public string CustomerId { get; set; }
        /// <summary>
        /// AS服务器TCP/IP绑定地址(TCP服务器IP)
        /// </summary>
        public string TcpIpAddress { get; set; }
        /// <summary>
        /// AS服务器TCP/IP端口(TCP服务器端口)
        /// </summary>
        public int TcpPort { get; set; }
        /// <summary>
        /// 资源服务器地址
        /// </summary>
        public string ResourceAddress { get; set; }
        /// <summary>
        /// 客户端主机地址
        /// </summary>
        public string HostAddress { get; set; }
        public bool Translation { get; set; }
        /// <summary>
        /// The license item list travels only as an encrypted string.
        /// </summary>
        public string EncryptedLicenseItemListString { get; set; }
        public EnumLicenseMode LicenseMode { get; set; }
        /// <summary>
        /// 文件上传路径（相对于服务器地址），按用途区分
        /// </summary>
        public FileUploadPathDto File_UploadPath { get; set; } = new FileUploadPathDto();

        /// <summary>
        /// The upload path of one site: uploadPath followed by the site id, prefixed with
        /// HostAddress when withHostAddress is true.
        /// </summary>
        public string GetRelativePath_File(string uploadPath, System.Guid siteId, bool withHostAddress)
        {
            string path = $"/{uploadPath?.Trim('/')}/{siteId}";
            return withHostAddress ? HostAddress + path : path;
        }
    }

    public class FileUploadPathDto
    {
        /// <summary>
        /// 对话中发送的文件
        /// </summary>
        public string Chat { get; set; }
    }
}
