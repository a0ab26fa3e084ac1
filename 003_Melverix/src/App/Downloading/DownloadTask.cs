/*
 * Holds the remote address, destination path and file name for one download, plus a start offset
 * that callers can change later; the other three values are fixed when the task is created.
 */
namespace App.Downloading
{
    internal class DownloadTask
    {
        private string url;
        private string savePath;
        private string fileName;

        public DownloadTask(string remoteUrl,string destinationFile,string fileName)
        {
            url = remoteUrl;
            this.fileName = fileName;
            SetSavePath(destinationFile);
        }

        public string GetUrl()
        {
            return url;
        }

        public string GetSavePath()
        {
            // A null destination is replaced by an empty string on first read, so GetSavePath
            // never returns null.
            if (savePath == null)
                savePath = string.Empty;
            return savePath;
        }

        private void SetSavePath(string value)
        {
            savePath = value;
        }

        public string GetFileName()
        {
            return fileName;
        }

        /// <summary>
        /// Defaults to zero until a caller sets it.
        /// </summary>
        public long StartPoint { get; set; }
    }
}
