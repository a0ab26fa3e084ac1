/*
 * Builds an image file dialog filter by joining four single-format entries, each preceded by the
 * combined picture entry.
 */
namespace Melverix.Linkup.Client.Modules.StaffPersonalSettings
{
    public class FileHepler
    {
        private static string allFilter = "Picture files (*.bmp, *.gif, *.jpg, *.png)|*.bmp;*.gif;*.jpg;*.png";
        /// <summary>
        /// Static initializers run in text order, so allFilter must stay above the fields that
        /// append to it.
        /// </summary>
        private static string bmpFilter = allFilter + "|BMP files (*.bmp)|*.bmp";
        private static string gifFilter = allFilter + "|Gif files (*.gif)|*.gif";
        private static string jpgFilter = allFilter + "|JPG files (*.jpg)|*.jpg";
        private static string pngFilter = allFilter + "|PNG files (*.png)|*.png";
        public static string GetImageFileDlgFilter()
        {
            return $"{bmpFilter}|{gifFilter}|{jpgFilter}|{pngFilter}";
        }
    }
}
