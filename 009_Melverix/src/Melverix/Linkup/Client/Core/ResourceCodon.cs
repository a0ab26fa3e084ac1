/*
 * Describes a resource by Name, used as a file path, an Exist flag and a Uri, and reads it as a
 * stream, an image or UTF-8 text. When Exist is false, no method touches the file system: they
 * return null or an empty string.
 */
using System;
using System.Text;

namespace Melverix.Linkup.Client.Core
{
    public class ResourceCodon
    {
        public string Name { get; internal set; }
        /// <summary>
        /// 是否存在
        /// </summary>
        public bool Exist { get; internal set; }
        public Uri Uri { get; internal set; }

        public System.IO.Stream GetStream()
        {
            if (!Exist) return null;
            // FileShare.ReadWrite lets other handles keep the file open for reading or writing.
            // The caller owns and must dispose the returned stream.
            return System.IO.File.Open(Name, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
        }

        public System.Windows.Media.ImageSource GetImageSource()
        {
            if (!Exist) return null;
            if (Uri == null) return null;
            try
            {
                return new System.Windows.Media.Imaging.BitmapImage(Uri);
            }
            catch
            {
                // A failed load yields an empty BitmapImage, not null.
                return new System.Windows.Media.Imaging.BitmapImage();
            }
        }

        public string GetTextContent()
        {
            if (!Exist) return string.Empty;
            try
            {
                // Any failure, such as a missing file at Name, ends in an empty string through the
                // catch below.
                using (var reader = new System.IO.StreamReader(GetStream(), Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
