using System.Collections.Generic;

namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 文件上传结果
    /// </summary>
    public class FileUploadResult
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FileUploadResult()
        {
            // The list is created here so that a fresh result always has an empty collection to
            // add items to; callers can append without a null check. A payload with
            // "ResultItemList": null can still overwrite it through the public setter.
            ResultItemList = new List<FileUploadResultItem>();
        }
        /// <summary>
        /// 文件上传结果项集合
        /// </summary>
        public List<FileUploadResultItem> ResultItemList { get; set; }
    }
    /// <summary>
    /// 文件上传结果项
    /// </summary>
    public class FileUploadResultItem
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 网络路径
        /// </summary>
        public string Url { get; set; }
    }
}
