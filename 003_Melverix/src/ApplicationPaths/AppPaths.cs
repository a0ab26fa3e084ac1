/*
 * Resolves, once per process, the running executable's full path, its folder and that folder's
 * parent, and exposes them through read-only accessors; only the static constructor calls the
 * private setters. The update window installs into the parent folder and downloads into the
 * executable's own folder.
 */
using System.IO;
using System.Reflection;

using System.Diagnostics;

namespace ApplicationPaths {
    internal static class AppPaths {
        private static string appDirectory;
        private static string executablePath;
        private static string parentDirectory;

        public static string AppDirectory() {
            return appDirectory;
        }

        private static void SetAppDirectory(string value) {
            appDirectory = value;
        }

        public static string ExecutablePath() {
            return executablePath;
        }

        private static void SetExecutablePath(string value) {
            executablePath = value;
        }

        public static string ParentDirectory() {
            return parentDirectory;
        }

        private static void SetParentDirectory(string value) {
            parentDirectory = value;
        }

        static AppPaths() {
            SetExecutablePath(Process.GetCurrentProcess().MainModule.FileName);
            SetAppDirectory(Path.GetDirectoryName(ExecutablePath()));
            DirectoryInfo appDirectoryInfo = new DirectoryInfo(AppDirectory());
            SetParentDirectory(appDirectoryInfo.Parent.FullName);
        }

        public static string GetProductVersion() {
            return FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location).ProductVersion;
        }
    }
}
