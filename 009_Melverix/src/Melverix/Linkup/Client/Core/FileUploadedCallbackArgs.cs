/*
 * Carries a file together with the upload result returned for it to an upload-completion callback.
 */
using System.IO;

namespace Melverix.Linkup.Client.Core
{
    public class FileUploadedCallbackArgs
    {
        public FileInfo FileInfo { get; set; }
        public Melverix.Linkup.ApiContract.NormalResult<Melverix.Linkup.ApiContract.FileUploadResult> Result { get; set; }
    }
}
