/*
 * Collects file paths under a directory. Each '|'-separated search pattern goes through
 * Directory.GetFiles, and when asked the method recurses into every subdirectory. A second method
 * turns each path into a FilePathInfo.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Melverix.Linkup.Common
{
    public static class DirectoryHelper
    {
        /// <summary>
        /// 获取指定目录下的文件列表
        /// </summary>
        /// <param name="path">目录路径</param>
        /// <param name="filter">过滤器，多个过滤器以分隔符'|'分隔</param>
        /// <param name="recursive">是否递归获取</param>
        /// <returns>指定目录下的文件集合</returns>
        /// <example>
        /// String[] fileFilter = DirectoryHelper.GetFileList(@"C:\Windows\system32",".dll|.css|.config",true);
        /// </example>
        public static String[] GetFileList(String path, String filter, Boolean recursive)
        {
            // A missing directory gives an empty array instead of an exception.
            if (!Directory.Exists(path))
            {
                return new String[0];
            }

            List<String> files = new List<String>();
            // Each pattern is searched on its own, so a file matching two patterns is listed
            // twice. For example, "*.dll|*.dll" lists every dll twice.
            foreach (String f in filter.Split('|'))
            {
                String[] Result = Directory.GetFiles(path, f); //遍历所有的文件和目录
                files.AddRange(Result);
            }

            if (recursive)
            {
                // A directory's own files are added before those of its subdirectories, and each
                // subdirectory is searched in full before the next.
                foreach (String d in Directory.GetDirectories(path))
                {
                    files.AddRange(GetFileList(d, filter, true));
                }
            }
            return files.ToArray();
        }


        /// <summary>
        /// 获取文件目录文件路径
        /// </summary>
        /// <param name="path"></param>
        /// <param name="filter"></param>
        /// <param name="recursive"></param>
        /// <returns></returns>
        public static List<FilePathInfo> GetFilePathInfoList(String path, String filter, Boolean recursive)
        {
            List<FilePathInfo> files = new List<FilePathInfo>();
            // The order of the path list is kept in the returned FilePathInfo list.
            String[] list = GetFileList(path, filter, recursive);
            foreach (var item in list)
            {
                files.Add(new FilePathInfo(item));
            }

            return files;
        }
    }
}
