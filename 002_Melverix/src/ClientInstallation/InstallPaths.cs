/*
 * Works out once, from the running process's main module, where the updater sits on disk and
 * exposes the results through static getters. A singleton reader looks for the client file one
 * folder above the executable's folder and reports its product version. A third singleton keeps
 * the window title and an optional launch argument.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Resources;

namespace ClientInstallation
{
	internal static class InstallPaths
	{
		/// <summary>
		/// Holds the folder that contains the running executable, not the file itself.
		/// </summary>
		private static string executablePath;

		/// <summary>
		/// Holds the full file path of the process main module.
		/// </summary>
		private static string executableDirectory;

		/// <summary>
		/// Holds the folder one level above executablePath, which the main window uses as the
		/// install directory.
		/// </summary>
		private static string parentDirectory;

		public static string GetExecutablePath()
		{
			return executablePath;
		}
		private static void SetExecutablePath(string value)
		{
			executablePath = value;
		}
		public static string GetExecutableDirectory()
		{
			return executableDirectory;
		}
		private static void SetExecutableDirectory(string value)
		{
			executableDirectory = value;
		}
		public static string GetParentDirectory()
		{
			return parentDirectory;
		}
		private static void SetParentDirectory(string value)
		{
			parentDirectory = value;
		}
		static InstallPaths()
		{
			// The steps must run in this order because each value is derived from the one before.
			// For example, C:\A\B\app.exe gives executablePath C:\A\B and parentDirectory C:\A.
			SetExecutableDirectory(Process.GetCurrentProcess().MainModule.FileName);
			SetExecutablePath(Path.GetDirectoryName(GetExecutableDirectory()));
			DirectoryInfo directoryInfo = new DirectoryInfo(GetExecutablePath());
			SetParentDirectory(directoryInfo.Parent.FullName);
		}

		public static string GetAppVersion()
		{
			// Reads the product version of the entry assembly, meaning this updater, not the
			// installed client.
			return FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location).ProductVersion;
		}
	}
}
namespace LocalVersioning
{
	internal class LocalVersionReader
	{
		public static LocalVersionReader GetInstance()
		{
			return instance;
		}

		private LocalVersionReader()
		{
		}

		public string ReadInstalledVersion()
		{
			// Rebuilds the same folder as GetParentDirectory and reads the file named by entry
			// 1176, the same file LaunchClient starts.
			DirectoryInfo directoryInfo = new DirectoryInfo(ClientInstallation.InstallPaths.GetExecutablePath());
			string text = Path.Combine(directoryInfo.Parent.FullName, StringTable.Get(1176));
			if (!File.Exists(text))
			{
				// A missing client yields a fixed string, so the exact comparison in
				// HandleVersionResult normally differs and a download follows.
				return StringTable.Get(1238);
			}
			return FileVersionInfo.GetVersionInfo(text).ProductVersion;
		}

		/// <summary>
		/// Created eagerly on first use of the class, and the private constructor keeps other code
		/// from creating more instances.
		/// </summary>
		private static readonly LocalVersionReader instance = new LocalVersionReader();
	}
}
namespace ApplicationState
{
	internal class ClientContext
	{
		private string title;
		private string launchArgument;
		public string Title
		{
			get
			{
				return title;
			}
			private set
			{
				title = value;
			}
		}

		public static ClientContext GetInstance()
	{

		return instance;
	}
		public string GetLaunchArgument()
	{

		return launchArgument;
	}
		public void SetLaunchArgument(string value)
	{

		launchArgument = value;
	}

	private ClientContext()
		{
			Title = StringTable.Get(1244);
		}

		private static readonly ClientContext instance = new ClientContext();
	}
}
