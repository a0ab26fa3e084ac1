using System;

namespace Cleaning
{
	/// <summary>
	/// Called by MainWindow after the download has finished and just before the package is opened
	/// and unpacked over the client: it takes no path, so it only frees what the finished download
	/// left behind in this process (closed responses, streams and buffers still waiting for
	/// collection and their finalisers).
	/// </summary>
	internal static class UpdateCleaner
	{
		public static void CleanUp()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}
	}
}
