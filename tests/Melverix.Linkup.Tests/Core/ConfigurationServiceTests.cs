using System;
using System.IO;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Languages;
using Xunit;

namespace Melverix.Linkup.Tests.Core
{
    public class ConfigurationServiceTests
    {
        [Fact]
        public void ConstructorKeepsTheConfiguredAddressAndLanguage()
        {
            var loaded = LoadInFreshDomain("http://127.0.0.1:7/", "ru-RU");

            Assert.Equal("http://127.0.0.1:7", loaded[0]);
            Assert.Equal("http", loaded[1]);
            Assert.Equal(typeof(Melverix.Linkup.Client.Languages.ru_RU).FullName, loaded[2]);
            Assert.Equal(typeof(Melverix.Linkup.Languages.ru_RU).FullName, loaded[3]);
        }

        [Fact]
        public void UnknownConfiguredLanguageFallsBackToEnglish()
        {
            var loaded = LoadInFreshDomain("http://127.0.0.1:7", "xx-XX");

            Assert.Equal(typeof(Melverix.Linkup.Client.Languages.en_US).FullName, loaded[2]);
            Assert.Equal(typeof(Melverix.Linkup.Languages.en_US).FullName, loaded[3]);
        }

        /// <summary>
        /// Builds a ConfigurationService in a new AppDomain whose config file holds the Shell's
        /// "Application" section with these values (ConfigurationManager reads a file once per
        /// AppDomain, and Mono does not refresh a section once read).
        /// </summary>
        private static string[] LoadInFreshDomain(string apiAddress, string language)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(path,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><configSections>" +
                "<section name=\"Application\" type=\"Melverix.Linkup.Client.Core.AppConfigurationSection, Melverix.Linkup.Client.Core\" />" +
                "</configSections><Application><environment apiAddress=\"" + apiAddress + "\" connectMode=\"http\" language=\"" + language + "\" />" +
                "</Application></configuration>");
            var domain = AppDomain.CreateDomain("config", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = path });
            try
            {
                var probe = (ConfigurationProbe)domain.CreateInstanceAndUnwrap(typeof(ConfigurationProbe).Assembly.FullName, typeof(ConfigurationProbe).FullName);
                return probe.Load();
            }
            finally
            {
                AppDomain.Unload(domain);
                File.Delete(path);
            }
        }

        private class ConfigurationProbe : MarshalByRefObject
        {
            public string[] Load()
            {
                var service = new ConfigurationService();
                return new[] { service.ApiAddress, service.ConnectMode, ShellLanguage.Current.GetType().FullName, CommonLanguage.Current.GetType().FullName };
            }
        }
    }
}
