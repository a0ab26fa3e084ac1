/*
 * Carries the name, size and location of a file sent as a dialog message. Type is fixed to "File"
 * and can't be set. The constructor fills the other three properties, which stay writable
 * afterwards.
 */
namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 消息内容-文件
    /// </summary>
    public class DialogMessageContent_File
    {
        /// <summary>
        /// 类型
        /// </summary>
        public string Type => "File";
        /// <summary>
        /// 文件名称
        /// </summary>
        public string Name { get => name; set => name = value; }
        private string name;
        /// <summary>
        /// 文件大小
        /// </summary>
        public double Size { get => size; set => size = value; }
        private double size;
        /// <summary>
        /// 文件路径
        /// </summary>
        public string Url { get => url; set => url = value; }
        private string url;
        public DialogMessageContent_File(string name, double size, string url)
        {
            Name = name;
            Size = size;
            Url = url;
        }
    }
}
