/*
 * Carries the result of a clipboard read: a success flag, an error message and the file path with
 * its FileInfo. IsImageFile reports only on successful reads that have a path.
 */
using System.IO;
using Melverix.Linkup.Common;

namespace Melverix.Linkup.Client.Controls
{
    public class ClipboardFile
    {
        public bool Successful { get; set; }
        public string Message { get; set; }
        public string FilePath
        {
            get { return _filePath; }
            set
            {
                // FileInfo is rebuilt only for a non-empty path; null or an empty string leaves
                // any earlier FileInfo in place.
                _filePath = value;
                if (!string.IsNullOrEmpty(_filePath))
                {
                    FileInfo = new FileInfo(_filePath);
                }
            }
        }

        public FileInfo FileInfo { get; set; }

        public bool IsImageFile { 
            get 
            {
                // A failed read or a missing path is never an image, even if a path is set.
                if (!Successful || string.IsNullOrEmpty(_filePath))
                {
                    return false;
                }

                return FileHelper.IsImageFile(_filePath);
            }
        }

        private string _filePath;

    }
}
