/*
 * Carries the inputs of an upload: a Url, a list of file entries, and form parameters and headers
 * as string pairs. The three collections start empty, so callers can add to them without creating
 * them first; Url starts null, and any setter can replace a collection, including with null.
 */
using System.Collections.Generic;

namespace Melverix.Linkup.Client.Controls
{
    public class UploadArgs
    {
        #region - Properties -
        public string Url
        {
            get { return this.url; }
            set { this.url = value; }
        }
        public List<string> FileList
        {
            get { return this.fileList; }
            set { this.fileList = value; }
        }
        public Dictionary<string, string> Parameter
        {
            get { return this.parameter; }
            set { this.parameter = value; }
        }
        public Dictionary<string, string> Header
        {
            get
            {
                return header;
            }
            set
            {
                header = value;
            }
        }

        private string url;
        private List<string> fileList = new List<string>();
        private Dictionary<string, string> parameter = new Dictionary<string, string>();
        private Dictionary<string, string> header = new Dictionary<string, string>();
        #endregion
    }
}
