/*
 * Holds what is needed to download one file: its name, a directory relative to the download root,
 * the source link, and a byte offset for resuming. Only StartPoint can change after construction.
 */
namespace Melverix.Linkup.Client.Controls
{
    /// <summary>
    /// 下载文件信息
    /// </summary>
    public class DownLoadFileInfo
    {
        private string _relativeDirectory;

        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName { get; private set; }

        /// <summary>
        /// 相对下载目录
        /// </summary>
        public string RelativeDirectory
        {
            get
            {
                // A null given to the constructor is replaced by an empty string on first read, so
                // this property never returns null.
                if (_relativeDirectory == null)
                    _relativeDirectory = string.Empty;
                return _relativeDirectory;
            }
            private set
            {
                _relativeDirectory = value;
            }
        }

        /// <summary>
        /// 下载链接
        /// </summary>
        public string Url { get; private set; }

        /// <summary>
        /// 下载起点，用于断点续传
        /// </summary>
        public long StartPoint { get; set; } = 0;

        /// <summary>
        /// 构造客户端文件下载信息
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="relativeDirectory">相对下载目录</param>
        /// <param name="url">下载链接</param>
        public DownLoadFileInfo(string fileName, string relativeDirectory, string url)
        {
            FileName = fileName;
            this.Url = url;
            this.RelativeDirectory = relativeDirectory;
        }
    }
}
