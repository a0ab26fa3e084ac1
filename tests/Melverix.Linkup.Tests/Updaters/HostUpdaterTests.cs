/*
 * Tests the host-side updater by using reflection to point the private folder and version fields
 * of the UpdateManager singleton at a new temporary tree, then calling its members directly. One
 * test compares the version read from the installed exe with the version a loopback API publishes.
 * Two tests drive the private ExtractPackage, once with a valid zip and once with a package that
 * is not a zip. One test resumes a partial download against a server that ignores Range.
 * GetInstance hands back one shared instance, so each test sets the fields it needs rather than
 * relying on an earlier test.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using AppSettings;
using ClientServices;
using Melverix.Linkup.Client.Shell.Update;
using UpdateDownloader;
using Xunit;

namespace Melverix.Linkup.Tests.Updaters
{
    /// <summary>
    /// 004's UpdateManager is a singleton whose folders come from the running process; the tests
    /// point its folders at a temporary tree.
    /// </summary>
    public class HostUpdaterTests
    {
        /// <summary>
        /// Looks the field up on UpdateManager with instance and non-public flags, not on the
        /// runtime type of target. A misspelled name makes GetField return null, and the call then
        /// throws NullReferenceException.
        /// </summary>
        private static void SetField(object target, string name, object value)
        {
            typeof(UpdateManager).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        /// <summary>
        /// CheckForUpdates downloads when GetInstalledVersion() differs from the published version
        /// (its continuation also holds a MessageBox, which Mono cannot load, so the two sides are
        /// read here as it reads them). The request goes from the plain API address the Shell
        /// hands over; the server publishes the x.y.z the exe was built as.
        /// </summary>
        [Fact]
        public void InstalledVersion_ComparedWithPublished_EqualWhenInstalledMatches_EmptyWhenMissing()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string install = Path.Combine(root, "host");
            Directory.CreateDirectory(install);
            string installedExe = Path.Combine(install, ResourceStrings.Strings.Get(546));
            // Copying the assembly that holds UpdateManager gives the installed file that
            // assembly's own version.
            File.Copy(typeof(UpdateManager).Assembly.Location, installedExe);
            string builtAs = typeof(UpdateManager).Assembly.GetName().Version.ToString(3);
            UpdateManager manager = UpdateManager.GetInstance();
            SetField(manager, "installDirectory", install);

            // The handler ignores the request and answers every call with a successful payload
            // whose Version is builtAs.
            using (var api = new LoopbackApi(r => "{\"Successful\":true,\"Data\":{\"Version\":\"" + builtAs + "\",\"Url\":\"http://127.0.0.1:1/package\"}}"))
            {
                // Setting the base URL to the loopback listener sends the request from
                // GetPublishedVersion there.
                AppConfig.GetInstance().SetBaseUrl(api.Address);
                var published = VersionService.Instance.GetPublishedVersion(ResourceStrings.Strings.Get(772));

                // TryPeek reads the first recorded request without removing it; false would mean
                // nothing reached the listener.
                Assert.True(api.Requests.TryPeek(out LoopbackRequest request));
                Assert.Equal("/api/PublishedClientVersionShell/GetLatestVersion", request.Path);
                Assert.Equal(ResourceStrings.Strings.Get(772), request.Query["modelType"]);
                Assert.True(published.IsSuccessful);
                // Equal strings mean the comparison that CheckForUpdates makes finds nothing to
                // download.
                Assert.Equal(published.Result.Data.Version, manager.GetInstalledVersion());
            }
            File.Delete(installedExe);
            // With the exe deleted, the installed version reads as empty, which differs from any
            // non-empty published version.
            Assert.Equal(string.Empty, manager.GetInstalledVersion());
            Directory.Delete(root, true);
        }

        [Fact]
        public void ExtractPackage_ReplacesInstallFolderWithZipContents()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string install = Path.Combine(root, "host");
            string download = Path.Combine(root, "download");
            Directory.CreateDirectory(install);
            Directory.CreateDirectory(download);
            File.WriteAllText(Path.Combine(install, "old.txt"), "old");
            // The archive has no extension and is named after the version that publishedVersion
            // carries below.
            using (ZipArchive zip = ZipFile.Open(Path.Combine(download, "2.0.0"), ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry("Host.txt").Open()))
            {
                writer.Write("new");
            }
            UpdateManager manager = UpdateManager.GetInstance();
            SetField(manager, "installDirectory", install);
            SetField(manager, "downloadDirectory", download);
            // Sets the version that names the package file created above.
            SetField(manager, "publishedVersion", new PublishedClientVersionDto { Version = "2.0.0" });

            typeof(UpdateManager).GetMethod("ExtractPackage", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(manager, null);

            Assert.Equal("new", File.ReadAllText(Path.Combine(install, "Host.txt")));
            // Since old.txt is gone, the install folder was replaced rather than merged, and the
            // download folder is removed afterwards.
            Assert.False(File.Exists(Path.Combine(install, "old.txt")));
            Assert.False(Directory.Exists(download));
            Directory.Delete(root, true);
        }

        [Fact]
        public void ExtractPackage_KeepsInstallFolder_WhenPackageIsNotAnArchive()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string install = Path.Combine(root, "host");
            string download = Path.Combine(root, "download");
            Directory.CreateDirectory(install);
            Directory.CreateDirectory(download);
            File.WriteAllText(Path.Combine(install, "old.txt"), "old");
            // Plain text under the package name is not a readable zip, so opening it as an archive
            // fails.
            File.WriteAllText(Path.Combine(download, "2.0.0"), "truncated");
            UpdateManager manager = UpdateManager.GetInstance();
            SetField(manager, "installDirectory", install);
            SetField(manager, "downloadDirectory", download);
            SetField(manager, "publishedVersion", new PublishedClientVersionDto { Version = "2.0.0" });

            // Reflection wraps the exception thrown inside ExtractPackage in
            // TargetInvocationException, and ThrowsAny also accepts derived types.
            Assert.ThrowsAny<TargetInvocationException>(() => typeof(UpdateManager).GetMethod("ExtractPackage", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(manager, null));

            // The old file survives, so the failure happened before the install folder was
            // cleared.
            Assert.Equal("old", File.ReadAllText(Path.Combine(install, "old.txt")));
            Directory.Delete(root, true);
        }

        /// <summary>
        /// A server that ignores the Range header answers with the whole file; resuming a partial
        /// copy then leaves that file once, not the partial bytes followed by it. 002 builds a
        /// Downloads.FileDownloader too, so 004's is reached through its assembly.
        /// </summary>
        [Fact]
        public void FileDownloader_ResumingFromServerThatIgnoresRange_WritesTheFileOnce()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(root);
            // A five-byte partial copy of the ten-character body already sits under the package
            // name.
            File.WriteAllText(Path.Combine(root, "2.0.0"), "01234");
            Type type = typeof(UpdateManager).Assembly.GetType("Downloads.FileDownloader");
            // The type is created and driven through reflection; DownloadPath and AddFile are
            // public, while DownloadAll is found with non-public flags.
            object downloader = Activator.CreateInstance(type);
            type.GetProperty("DownloadPath").SetValue(downloader, root);
            // Every request gets the full ten-character body, whatever Range header it carries.
            using (var server = new LoopbackApi(r => "0123456789"))
            {
                type.GetMethod("AddFile").Invoke(downloader, new object[] { "2.0.0", server.Address + "/package" });
                type.GetMethod("DownloadAll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(downloader, null);
            }

            // A result of "012340123456789" would mean the whole body had been appended after the
            // partial bytes.
            Assert.Equal("0123456789", File.ReadAllText(Path.Combine(root, "2.0.0")));
            Directory.Delete(root, true);
        }
    }
}
