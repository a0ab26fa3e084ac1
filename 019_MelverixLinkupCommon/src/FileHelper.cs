/*
 * Writes and reads whole text files and decides whether a path or extension names an image by
 * checking it against a fixed list of five extensions. FilePathInfo holds a path together with its
 * FileInfo and file name.
 */
using System;
using System.IO;
using System.Linq;

namespace Melverix.Linkup.Common
{
    public static class FileHelper
    {
        /// <summary>
        /// 创建文件
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <param name="content">文件内容</param>
        public static void CreateFile(string path, string content)
        {
            // File.Create overwrites any existing file at the path.
            FileStream fs = File.Create(path);
            StreamWriter wr = new StreamWriter(fs);
            wr.Write(content);
            wr.Flush();
            // Closing the writer also closes the underlying FileStream.
            wr.Close();
            wr.Dispose();
            fs.Close();
            fs.Dispose();
        }

        /// <summary>
        /// 读取文件
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <returns>文件内容</returns>
        public static string ReadFile(string path)
        {
            // Any failure, such as a missing file or denied access, returns an empty string.
            // Callers cannot tell a failure from an empty file.
            try
            {
                using (StreamReader sr = new StreamReader(path))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 判断文件是否为图片
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <returns>是否为图片</returns>
        public static bool IsImageFile(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            // A path that has an image extension but no file on disk returns false.
            FileInfo file = new FileInfo(path);
            if (!file.Exists)
            {
                return false;
            }

            // The extension is normalized first, so ".PNG" becomes "png" and matches.
            var extension = file.Extension.TrimStart('.').ToLower();
            return ImageExtensions.Contains(extension);
        }

        /// <summary>
        /// 判断文件是否为图片
        /// </summary>
        /// <param name="extension">文件路径扩展名</param>
        /// <returns>是否为图片</returns>
        public static bool IsImageFileExtension(string @extension)
        {
            if (string.IsNullOrEmpty(@extension))
            {
                return false;
            }
            // Unlike IsImageFile, nothing is trimmed or lowercased here. "png" matches, but ".png"
            // and "PNG" return false.
            return ImageExtensions.Contains(extension);
        }

        /// <summary>
        /// 所有图片的扩展名
        /// </summary>
        static string[] ImageExtensions = { "jpg", "jpeg", "png", "gif", "bmp" };
    }

    /// <summary>
    /// The parameterless constructor leaves all three properties null.
    /// </summary>
    public class FilePathInfo
    {
        private String _name;

        private String _path;

        private FileInfo fileInfo;

        public String Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        
        public String Path
        {
            get
            {
                return _path;
            }
            set
            {
                _path = value;
            }
        }
        
        public FileInfo FileInfo
        {
            get
            {
                return fileInfo;
            }
            set
            {
                fileInfo = value;
            }
        }

        public FilePathInfo()
        {
        }

        public FilePathInfo(String path)
        {
            // A null or empty path also leaves every property null.
            if (String.IsNullOrEmpty(path))
            {
                return;
            }

            this.Path = path;
            this.FileInfo = new FileInfo(path);
            // Name includes the extension; for "C:\a\b.txt" it is "b.txt". FileInfo is built even
            // when the file does not exist.
            this.Name = this.FileInfo.Name;
        }
    }
}
