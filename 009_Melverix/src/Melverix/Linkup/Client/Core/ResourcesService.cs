/*
 * Finds resource files by name inside a Resource folder under the application base directory. For
 * each name it reports whether the file exists and gives its full path and file URI.
 */
using System;
using System.IO;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 资源服务类，通过该类访问资源
    /// </summary>
    public class ResourcesService
    {
        /// <summary>
        /// 资源存放的路径
        /// </summary>
        private string resourcesFloder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resource");

        public ResourcesService()
        {
        }

        /// <summary>
        /// 检查指定的资源是否存在
        /// </summary>
        /// <param name="name">资源名称，不带路径，文件名加扩展名</param>
        /// <returns>返回资源是否存在，存在时返回True，不存在时返回False</returns>
        private bool GetResourceExist(string name)
        {
            // This check creates the Resource folder if it is missing, so even a failed lookup
            // leaves the folder on disk.
            bool exist = true;
            //文件夹不存在时去创建
            if (!Directory.Exists(this.resourcesFloder))
            {
                Directory.CreateDirectory(this.resourcesFloder);
            }
            //文件不存在时只返回False
            if (!File.Exists(Path.Combine(this.resourcesFloder, name)))
            {
                exist = false;
            }
            return exist;
        }

        public ResourceCodon GetResource(string name)
        {
            // For a missing file this object is returned without Exist, Name or Uri being set, so
            // callers should check Exist before using the other two.
            ResourceCodon resource = new ResourceCodon();
            if (!this.GetResourceExist(name))
            { return resource; }
            resource.Exist = true;
            resource.Name = Path.Combine(this.resourcesFloder, name);
            resource.Uri = new Uri("file://" + resource.Name);
            return resource;
        }
    }
}
