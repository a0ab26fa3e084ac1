using System.IO;
using System.IO.Compression;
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
                zip.CreateEntry("lib/");
                Write(zip, "lib/a.txt", "lib");
                Write(zip, "../outside.txt", "escaped");
            }

            PackageInstaller.Extract(package, install);

            Assert.Equal("new client", File.ReadAllText(Path.Combine(install, "Client.txt")));
            Assert.Equal("lib", File.ReadAllText(Path.Combine(install, "lib", "a.txt")));
            Assert.False(File.Exists(Path.Combine(root, "outside.txt")));
            Directory.Delete(root, true);
        }

        private static void Write(ZipArchive zip, string name, string text)
        {
            using (var writer = new StreamWriter(zip.CreateEntry(name).Open()))
            {
                writer.Write(text);
            }
        }
    }
}
