/*
 * Tests the upgrader's PackageInstaller.Extract and its own build of the resumable file downloader
 * against temporary folders. Extract is given a zip that holds a root file, a directory entry, a
 * nested file and an entry whose path climbs out with "../". The downloader resumes a partial file
 * against a loopback server that always sends the whole body. Each test builds its own randomly
 * named folder under the temp path and deletes it at the end.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using ClientInstallation;
using Xunit;

namespace Melverix.Linkup.Tests.Updaters
{
    public class UpgraderPackageTests
    {
        [Fact]
        public void Extract_UnpacksPackageIntoInstallFolder_AndSkipsEntryPointingOutside()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string install = Path.Combine(root, "client");
            Directory.CreateDirectory(install);
            string package = Path.Combine(root, "1.2.0");
            using (ZipArchive zip = ZipFile.Open(package, ZipArchiveMode.Create))
            {
                Write(zip, "Client.txt", "new client");
                // A name ending in a slash is a directory entry with no content; Extract must
                // handle it alongside the file inside lib.
                zip.CreateEntry("lib/");
                Write(zip, "lib/a.txt", "lib");
                // Resolved against the install folder, this entry would land at root/outside.txt,
                // which the last assertion checks stays absent.
                Write(zip, "../outside.txt", "escaped");
            }

            PackageInstaller.Extract(package, install);

            Assert.Equal("new client", File.ReadAllText(Path.Combine(install, "Client.txt")));
            Assert.Equal("lib", File.ReadAllText(Path.Combine(install, "lib", "a.txt")));
            Assert.False(File.Exists(Path.Combine(root, "outside.txt")));
            Directory.Delete(root, true);
        }

        /// <summary>
        /// 003's FileDownloader.cs, built here too: a server that ignores the Range header answers
        /// with the whole file, which then stands once in place of the partial copy.
        /// </summary>
        [Fact]
        public void FileDownloader_ResumingFromServerThatIgnoresRange_WritesTheFileOnce()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(root);
            File.WriteAllText(Path.Combine(root, "1.2.0"), "01234");
            Type type = typeof(PackageInstaller).Assembly.GetType("Downloads.FileDownloader");
            object downloader = Activator.CreateInstance(type);
            type.GetProperty("DownloadPath").SetValue(downloader, root);
            using (var server = new LoopbackApi(r => "0123456789"))
            {
                // This build names the methods QueueFile and Run; Run is non-public and finishes
                // before the server is disposed.
                type.GetMethod("QueueFile").Invoke(downloader, new object[] { "1.2.0", server.Address + "/package" });
                type.GetMethod("Run", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(downloader, null);
            }

            Assert.Equal("0123456789", File.ReadAllText(Path.Combine(root, "1.2.0")));
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Disposing the writer closes the entry stream, which a ZipArchive in Create mode requires
        /// before the next CreateEntry call.
        /// </summary>
        private static void Write(ZipArchive zip, string name, string text)
        {
            using (var writer = new StreamWriter(zip.CreateEntry(name).Open()))
            {
                writer.Write(text);
            }
        }
    }
}
