/*
 * Reads and writes single key values in one INI file by passing the stored path to the Windows
 * profile-string functions in kernel32. The path is fixed when the object is created and used for
 * every read and write.
 */
using System.Text;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// INI文件读写类
    /// 读取INI指定节点下的某个配置项/改写INI指定节点下的某个配置项
    /// </summary>
    public class INIFileUnity
    {
        /// <summary>
        /// 文件路径
        /// </summary>
        public string _filePath;

        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section,string key,string value,string filePath);

        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string defaultValue, System.Text.StringBuilder retValue, int size, string filePath);

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="filePath"></param>
        public INIFileUnity(string filePath)
        {
            this._filePath = filePath;
        }

        /// <summary>
        /// 写INI值
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void IniWriteValue(string section, string key, string value)
        {
            // The value goes to the file at once. The API's return value is not used.
            INIFileUnity.WritePrivateProfileString(section, key, value, this._filePath);
        }

        /// <summary>
        /// 读取INI配置信息
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public string IniReadValue(string section, string key)
        {
            // The 500-character buffer limits what can be read: the API copies at most 499
            // characters plus the terminator, so a longer value comes back cut short.
            StringBuilder temp = new StringBuilder(500);
            // With an empty default, a missing section or key reads the same as a key that has no
            // value. The count the API returns is ignored.
            INIFileUnity.GetPrivateProfileString(section, key, "", temp, 500, _filePath);
            return temp.ToString();
        }
    }
}
