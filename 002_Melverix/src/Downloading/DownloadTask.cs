/*
 * Holds what one download needs: the url, save path, file name and a start point. The three
 * strings are fixed by the constructor because their setters are private, while StartPoint stays
 * public to read and write.
 */
namespace Downloading
{
    class DownloadTask
    {
        private string url;
        public string GetUrl() { return url; }
        private void SetUrl(string value) { url = value; }

        private string savePath;
        public string GetSavePath()
        {
            // A null save path is replaced by an empty string and kept, so callers never get null
            // here.
            if (savePath == null)
            {
                savePath = string.Empty;
            }

            return savePath;
        }

        private void SetSavePath(string value)
        {
            savePath = value;
        }

        private string fileName;
        public string GetFileName() { return fileName; }
        private void SetFileName(string value) { fileName = value; }

        private long startPoint;
        /// <summary>
        /// The only value that can change after construction, and nothing here checks it.
        /// </summary>
        public long StartPoint { get { return startPoint; } set { startPoint = value; } }

        /// <summary>
        /// The url and file name are stored as given; only the save path goes through the setter.
        /// </summary>
        public DownloadTask(string url, string savePath, string fileName)
        {
            this.url = url;
            this.fileName = fileName;
            SetSavePath(savePath);
        }
    }
}
