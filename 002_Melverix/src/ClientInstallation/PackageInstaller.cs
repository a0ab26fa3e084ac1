/*
 * Opens the package read-only and turns each entry into a full path under the install folder.
 * Entries that would land outside it are skipped. Entries with an empty name become folders, and
 * files are written over existing ones. The archive is closed at the end.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace ClientInstallation
{
	/// <summary>
	/// Unpacks a downloaded client package into the install folder; entries that would land
	/// outside that folder are skipped.
	/// </summary>
	internal static class PackageInstaller
	{
		public static void Extract(string packagePath, string installDirectory)
		{
			ZipArchive zipArchive = ZipFile.Open(packagePath, ZipArchiveMode.Read);
			foreach (ZipArchiveEntry item in zipArchive.Entries.ToList())
			{
				// GetFullPath resolves "..", so an entry such as "../x.dll" points above the
				// install folder and fails the check below.
				string path = Path.GetFullPath(Path.Combine(installDirectory, item.FullName));
				if (!IsInsideDirectory(installDirectory, path))
				{
					continue;
				}
				if (string.IsNullOrEmpty(item.Name))
				{
					if (!Directory.Exists(path))
					{
						Directory.CreateDirectory(path);
					}
				}
				else
				{
					item.ExtractToFile(path, overwrite: true);
				}
			}
			zipArchive.Dispose();
		}

		private static bool IsInsideDirectory(string baseDirectory, string path)
		{
			string root = Path.GetFullPath(baseDirectory);
			// Without the trailing separator, "C:\App2\x.dll" would still pass as inside "C:\App".
			if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				root += Path.DirectorySeparatorChar;
			}
			return path.StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}
	}
}
