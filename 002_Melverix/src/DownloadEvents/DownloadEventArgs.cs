/*
 * Event data fixed at construction: a file name, a URL and two byte counts, total and received.
 * All setters are private, so handlers can only read the values.
 */
using System;

namespace DownloadEvents
{
    class DownloadEventArgs : EventArgs
    {
        private long totalBytes;
        private long receivedBytes;
        private string fileName;
        private string url;

        public long GetTotalBytes() { return totalBytes; }
        public long GetReceivedBytes() { return receivedBytes; }

        public string GetFileName() { return fileName; }
        private void SetFileName(string value) { fileName = value; }

        public string GetUrl() { return url; }
        private void SetUrl(string value) { url = value; }

        public DownloadEventArgs(string fileName, string url, long totalBytes, long receivedBytes)
        {
            SetFileName(fileName);
            SetUrl(url);
            // Nothing ties received to total. A caller computing a fraction must guard against a
            // zero total; for example, 512 of 2048 gives 0.25.
            this.receivedBytes = receivedBytes;
            this.totalBytes = totalBytes;
        }
    }
}
