/*
 * Compares the installed client host's product version with the version the server publishes and,
 * when they differ, launches the updater with the API address as its argument. Check does nothing
 * when another client process is running. Otherwise it fetches the published version on a
 * thread-pool task and does the comparison and launch in a continuation. A missing updater or a
 * failed launch is reported in an error message box.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Common;
using Melverix.Linkup.Server.Models.Dto;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows;

namespace App.Updating
{
    class ClientUpdateChecker
    {
        private string updaterExePath;
        private PublishedClientVersionDto publishedVersion;
        private static ClientUpdateChecker instance = new ClientUpdateChecker();
        public static ClientUpdateChecker GetInstance() { return instance; }
        private ConfigurationService config = ServiceUnity.ConfigurationService;
        private ClientUpdateChecker()
        {
            // The updater sits in a .Client.Host folder under the startup path, and
            // GetInstalledVersion derives the host's folder from this same path.
            updaterExePath = Path.Combine(AppEnvironment.StartupPath, ".Client.Host", "Updater.exe");
        }
        /// <summary>
        /// True only when exactly one client process is running, so a second login does not start the
        /// updater.
        /// </summary>
        private bool IsSingleLogin()
        {
            try
            {
                Process[] processArray = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
                return processArray.Length == 1;
            }
            catch
            {
                // Any failure to list processes counts as not single, so Check skips the update.
                return false;
            }
        }
        public void Check()
        {
            // Returns at once when other client instances are running; no request is made.
            if (!IsSingleLogin())
                return;
            ApiRequestResult<PublishedClientVersionDto> apiResult = null;
            Task.Run(() =>
            {
                // If this call throws, apiResult stays null and the continuation below returns
                // without acting.
                apiResult = ApiUnity.Instance.Version.GetPublishedClientVersion("Melverix.Linkup.Client.Host");

            }).ContinueWith(task =>
            {
                if (apiResult == null || !apiResult.Successful)
                    return;
                this.publishedVersion = apiResult.NormalResult.Data;
                string currentVersion = GetInstalledVersion();
                // This is plain string inequality, so any difference starts the updater, including
                // a published version older than the installed one or an empty installed version.
                if (currentVersion != publishedVersion.Version)
                {
                    string updaterPath = updaterExePath;
                    if (!File.Exists(updaterPath))
                    {
                        MessageBox.Show(ShellLanguage.Current.Shell_AutoUpdateProgramVersion_UpdaterNotFound + "\r\n\r\n", Melverix.Linkup.Languages.CommonLanguage.Current.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else
                    {
                        try
                        {
                            Process.Start(updaterPath, QuoteArgument(this.config.ApiAddress));
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, ShellLanguage.Current.Shell_AutoUpdateProgramVersion_UpdaterFailed, MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Removes embedded quotes, doubles trailing backslashes and wraps the value in double
        /// quotes, because Windows argument parsing halves backslashes that come before a closing
        /// quote. For example, a value ending in one backslash gets a second one before the closing
        /// quote, so the updater still receives one. Null or empty values are returned unchanged.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            string escaped = value.Replace("\"", string.Empty);
            escaped += new string('\\', escaped.Length - escaped.TrimEnd('\\').Length);
            return "\"" + escaped + "\"";
        }

        /// <summary>获取客户端主程序的现有版本号</summary>
        public string GetInstalledVersion()
        {
            // The updater installs the host into a folder beside its own folder (the parent of the
            // updater's folder); when the file is missing the installed version is an empty string.
            string filePath = Path.Combine(Directory.GetParent(Path.GetDirectoryName(updaterExePath)).FullName, "Melverix.Linkup.Client.Host", "Melverix.Linkup.Client.Host.exe");
            if (!File.Exists(filePath))
                return string.Empty;
            // ProductVersion, not FileVersion, is the value compared with the published version.
            FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(filePath);
            return versionInfo.ProductVersion;
        }
    }
}
