/*
 * Holds the outcome of an upload: whether it was canceled or succeeded, a message and the returned
 * content. Both flags default to false and both strings to null, and nothing here keeps Canceled
 * and Success consistent with each other.
 */
namespace Melverix.Linkup.Client.Controls
{
    public class UploadResult
    {
        #region - Properties -
        public bool Canceled
        {
            get { return this.canceled; }
            set { this.canceled = value; }
        }
        public bool Success
        {
            get { return this.success; }
            set { this.success = value; }
        }
        public string Message
        {
            get { return this.message; }
            set { this.message = value; }
        }
        public string ResultContent
        {
            get { return this.resultContent; }
            set { this.resultContent = value; }
        }


        private bool canceled;
        private bool success;
        private string message;
        private string resultContent;
        #endregion
    }
}
