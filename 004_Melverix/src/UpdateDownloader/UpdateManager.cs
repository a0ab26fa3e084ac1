/*
 * Compares the client version published by a remote service with the product version of a file in
 * the install folder. On any difference it downloads the package, unpacks it into a staging folder
 * and swaps that folder in for the install folder. The service call runs on a background task. The
 * check, the download error and the completion paths each end the process with Environment.Exit.
 */
using Melverix.Linkup.Client.Shell.Update;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using System.Windows;
using Downloads;
using GenericResults;
using ClientServices;
using MarkerEvents;
using CompletedEvents;

namespace UpdateDownloader
{
    /// <summary>
    /// 更新
    /// </summary>
    internal class UpdateManager
    {
        String currentDirectory;

        String downloadDirectory;

        String installDirectory;

        FileDownloader downloader;

        PublishedClientVersionDto publishedVersion;

        static UpdateManager instance = new UpdateManager();

        UpdateManager()
        {
            // The download folder sits inside the folder of the running executable, while the
            // install folder is a sibling of that folder under its parent.
            currentDirectory = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
            downloadDirectory = Path.Combine(currentDirectory, ResourceStrings.Strings.Get(518));
            installDirectory = Path.Combine(Directory.GetParent(currentDirectory).FullName, ResourceStrings.Strings.Get(530));

            downloader = new FileDownloader();
            // Handlers are attached here, before any Start call, so the Started, Completed and
            // Error events of every download reach this class.
            downloader.SetOverwrite(true);
            downloader.DownloadPath = downloadDirectory;
            downloader.AddStarted(Downloader_Started);
            downloader.AddCompleted(Downloader_Completed);
            downloader.AddError(Downloader_Error);
        }


        public void CheckForUpdates()
        {
            TypedServiceResult<PublishedClientVersionDto> _data = null;
            // The continuation runs however the task ends. If GetPublishedVersion throws, _data
            // stays null and the failure branch shows a message and exits.
            Task.Run(() => { _data = VersionService.Instance.GetPublishedVersion(ResourceStrings.Strings.Get(772)); }).ContinueWith((task) => {
                if (_data == null || !_data.IsSuccessful)
                {
                    MessageBox.Show(_data?.Message, ResourceStrings.Strings.Get(622), MessageBoxButton.OK, MessageBoxImage.Error);
                    System.Environment.Exit(0);
                    return;
                }
                publishedVersion = _data.Result.Data;
                // Any mismatch triggers a download, not only a newer published version. A missing
                // install file yields an empty string, so any non-empty published version counts
                // as different.
                if (GetInstalledVersion() != publishedVersion.Version)
                {
                    DownloadVersion(publishedVersion);
                }
                else
                {
                    System.Environment.Exit(0);
                }
            });
        }


        /// <summary>
        /// 获取当前版本
        /// </summary>
        public String GetInstalledVersion()
        {
            String _filePath = Path.Combine(installDirectory, ResourceStrings.Strings.Get(546));
            if (!File.Exists(_filePath))
            {
                /// 不存在
                return String.Empty;
            }
            // The product version string is compared as exact text, so "1.0" and "1.0.0" count as
            // different versions.
            return FileVersionInfo.GetVersionInfo(_filePath).ProductVersion;
        }


        void DownloadVersion(PublishedClientVersionDto e)
        {
            downloader.ClearFiles();
            // The package is saved under the version string as its file name, which is the path
            // ExtractPackage reads at the end.
            downloader.AddFile(e.Version, e.Url);
            downloader.Start();
        }


        void ExtractPackage()
        {
            String _downFilePath = Path.Combine(downloadDirectory, publishedVersion.Version);
            if (!File.Exists(_downFilePath))
            {
                /// 不存在
                return;
            }
            // Extracting into a ".new" sibling first means the current install is deleted only
            // after the whole archive has unpacked. Any staging folder left from an earlier run is
            // removed first, because ExtractToDirectory does not overwrite existing files.
            String _stagingDirectory = installDirectory + ".new";
            if (Directory.Exists(_stagingDirectory))
            {
                Directory.Delete(_stagingDirectory, true);
            }

            ZipArchive _za = ZipFile.Open(_downFilePath, ZipArchiveMode.Read);
            ZipFileExtensions.ExtractToDirectory(_za, _stagingDirectory);
            _za.Dispose();
            if (Directory.Exists(installDirectory))
            {
                Directory.Delete(installDirectory, true);
            }
            Directory.Move(_stagingDirectory, installDirectory);
            // The downloaded package is discarded once the new install folder is in place.
            Directory.Delete(downloadDirectory, true);
        }


        void Downloader_Error(object sender, ErrorEvents.ErrorEventArgs e)
        {
            System.Environment.Exit(0);
        }


        void Downloader_Started(object sender, StartedEventArgs e)
        {
            // The download folder is cleared as the download starts. If it cannot be deleted, the
            // process ends instead of downloading.
            try
            {
                if (Directory.Exists(downloadDirectory))
                {
                    Directory.Delete(downloadDirectory, true);
                }
            }
            catch
            {
                System.Environment.Exit(0);
            }
        }


        void Downloader_Completed(object sender, CompletedEventArgs e)
        {
            // Extraction errors are reported to the user, and the process exits either way.
            try
            {
                ExtractPackage();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ResourceStrings.Strings.Get(622), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            System.Environment.Exit(0);
        }


        public static UpdateManager GetInstance() => instance;
    }
}
