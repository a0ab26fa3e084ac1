/*
 * Reports, through one shared instance, the product version of SerTool.exe in the parent of this
 * executable's folder, the same place the update window launches it from.
 */
using System.Diagnostics;
using System.IO;

namespace VersionChecking {
    class VersionChecker {
        static readonly VersionChecker instance = new VersionChecker();

        public static VersionChecker Instance()
        {
            return instance;
        }

        private VersionChecker() {
        }

        public string GetInstalledVersion() {
            DirectoryInfo appDirectory = new DirectoryInfo(ApplicationPaths.AppPaths.AppDirectory());
            string fileName = "SerTool.exe";
            string filePath = Path.Combine(appDirectory.Parent.FullName, fileName);
            // A missing executable reports 0.0.0.
            if (!File.Exists(filePath)) {
                return "0.0.0";
            }
            return FileVersionInfo.GetVersionInfo(filePath).ProductVersion;
        }
    }
}
