// A small stand-in for the SevenZipExtractor library's ArchiveFile, written for this project:
// 003's updater opens a .7z, extracts it into a folder and disposes it. The work is handed to
// SharpCompress, which reads 7z archives; entries keep their folder paths, and files already in
// the output folder are overwritten.
using System;
using System.IO;
using SharpCompress.Archives.SevenZip;
using SharpCompress.Common;
using SharpCompress.Readers;

namespace SevenZipExtractor
{
    public class ArchiveFile : IDisposable
    {
        private readonly SevenZipArchive archive;

        public ArchiveFile(string archiveFilePath)
        {
            archive = SevenZipArchive.Open(archiveFilePath);
        }

        public void Extract(string outputFolder)
        {
            Directory.CreateDirectory(outputFolder);
            using (IReader reader = archive.ExtractAllEntries())
            {
                reader.WriteAllToDirectory(outputFolder, new ExtractionOptions { ExtractFullPath = true, Overwrite = true });
            }
        }

        public void Dispose()
        {
            archive.Dispose();
        }
    }
}
