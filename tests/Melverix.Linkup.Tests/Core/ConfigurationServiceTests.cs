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
        /// <summary>
        /// The configured language picks both parts' language classes; one with no class falls back
        /// to English, and so does the name the pages' folders are found by. (The address and connect
        /// mode it reads are checked by ShellStartTests and SettingsUpdaterTests.)
        /// </summary>
        [Theory]
        [InlineData("ru-RU", typeof(Melverix.Linkup.Client.Languages.ru_RU), typeof(Melverix.Linkup.Languages.ru_RU), "ru-RU")]
        [InlineData("fr-FR", typeof(Melverix.Linkup.Client.Languages.en_US), typeof(Melverix.Linkup.Languages.en_US), "en-US")]
        public void ConstructorPicksTheConfiguredLanguageOrEnglish(string language, Type shell, Type common, string pages)
        {
            var loaded = LoadInFreshDomain(language);

            Assert.Equal(shell.FullName, loaded[0]);
            Assert.Equal(common.FullName, loaded[1]);
            Assert.Equal(pages, loaded[2]);
        }

        /// <summary>
        /// Builds a ConfigurationService in a new AppDomain whose config file holds the Shell's
        /// "Application" section with this language.
        /// </summary>
        private static object[] LoadInFreshDomain(string language)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(path,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><configSections>" +
                "<section name=\"Application\" type=\"Melverix.Linkup.Client.Core.AppConfigurationSection, Melverix.Linkup.Client.Core\" />" +
                "</configSections><Application><environment apiAddress=\"http://127.0.0.1:7\" connectMode=\"http\" language=\"" + language + "\" />" +
                "</Application></configuration>");
            try
            {
                return CoreTestHost.InConfiguredDomain(path, ReadLanguages, "shell", "common", "pages");
            }
            finally
            {
                File.Delete(path);
            }
        }

        private static void ReadLanguages()
        {
            var configuration = new ConfigurationService();
            AppDomain.CurrentDomain.SetData("pages", configuration.Language);
            AppDomain.CurrentDomain.SetData("shell", ShellLanguage.Current.GetType().FullName);
            AppDomain.CurrentDomain.SetData("common", CommonLanguage.Current.GetType().FullName);
        }
    }
}
