using System;
using System.IO;
using System.Reflection;
using Melverix.Linkup.Client.Core;
using Xunit;

namespace Melverix.Linkup.Tests.Updaters
{
    /// <summary>
    /// 023's Melverix.Linkup.Client.Updater.exe writes into the Shell's config file in the parent of
    /// its own folder; here that is the parent of the test output folder.
    /// </summary>
    public class SettingsUpdaterTests
    {
        private static readonly string ConfigPath = Path.Combine(new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.FullName, "Melverix.Linkup.Client.Shell.exe.config");

        private static void RunUpdater(string argument)
        {
            // A copy of the Shell's shipped config file (the tests reference the Shell).
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Melverix.Linkup.Client.Shell.exe.config"), ConfigPath, true);
            Assembly.Load("Melverix.Linkup.Client.Updater").EntryPoint.Invoke(null, new object[] { new[] { argument } });
        }

        /// <summary>
        /// The config copy, made the config file of a new AppDomain as it is for the Shell, is read
        /// back through ConfigurationService.
        /// </summary>
        [Theory]
        [InlineData("apiaddress:http://127.0.0.1:8080", "http://127.0.0.1:8080 tcp en-US")]
        [InlineData("connectmode:http", "https://linkup-server.example http en-US")]
        [InlineData("language:zh-CHS", "https://linkup-server.example tcp zh-CHS")]
        public void Main_WritesJustThatEnvironmentAttribute(string argument, string environment)
        {
            RunUpdater(argument);

            var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = ConfigPath };
            var domain = AppDomain.CreateDomain("updater-config", null, setup);
            try
            {
                domain.DoCallBack(ReadEnvironment);
                Assert.Equal(environment, domain.GetData("environment"));
            }
            finally
            {
                AppDomain.Unload(domain);
                File.Delete(ConfigPath);
            }
        }

        private static void ReadEnvironment()
        {
            var configurationService = new ConfigurationService();
            AppDomain.CurrentDomain.SetData("environment", configurationService.ApiAddress + " " + configurationService.ConnectMode + " " + configurationService.Language);
        }

        [Fact]
        public void Main_ArgumentWithoutKnownPrefix_ChangesNothing()
        {
            RunUpdater("http://127.0.0.1:8080");

            string after = File.ReadAllText(ConfigPath);
            File.Delete(ConfigPath);
            Assert.Equal(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Melverix.Linkup.Client.Shell.exe.config")), after);
        }
    }
}
