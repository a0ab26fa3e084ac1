using System;
using System.IO;
using SevenZipExtractor;
using Xunit;

namespace Melverix.Linkup.Tests.Updaters
{
    public class DownloadToolExtractTests
    {
        /// <summary>A 177-byte .7z made with p7zip: folder SerTool holding SerTool.txt ("SerTool").</summary>
        private const string SerToolPackage = "N3q8ryccAARh+5gbcAAAAAAAAAAhAAAAAAAAAO5bmegBAAZTZXJUb29sAAAAgTMHrg/Oha6S96Bt85fwn+Bzo/SLv95lySNI7DMrVBDxmnquCNdg8+LdRxNex0fq2cEyKmberGRezV+au4e3s0odD3rOBpkJb8Q00f+2gziDB2O9OguoT4n8/jf2OxILAAAAFwYLAQllAAcLAQABIwMBAQVdABAAAAyAjgoB/izWVwAA";

        [Fact]
        public void ArchiveFile_ExtractsSevenZipPackageIntoInstallFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(root);
            string archivePath = Path.Combine(root, "SerTool");
            File.WriteAllBytes(archivePath, Convert.FromBase64String(SerToolPackage));
            string install = Path.Combine(root, "install");

            ArchiveFile archiveFile = new ArchiveFile(archivePath);
            archiveFile.Extract(install);
            archiveFile.Dispose();

            Assert.Equal("SerTool", File.ReadAllText(Path.Combine(install, "SerTool", "SerTool.txt")));
            Directory.Delete(root, true);
        }
    }
}
