using System.Configuration;
using Melverix.Linkup.Client.Core;

namespace Melverix.Linkup.Client.Shell
{
    /// <summary>
    /// Gives the one application settings service of the program.
    /// </summary>
    public static class ApplicationSettingsFactory
    {
        private static IApplicationSettingsService _instance;

        public static IApplicationSettingsService GetInstance()
        {
            if (_instance == null)
            {
                _instance = new ApplicationSettingsService();
            }
            return _instance;
        }

        /// <summary>
        /// Writes the address, connect mode and language that ConfigurationService holds back into
        /// the "Application" section of the program's config file.
        /// </summary>
        private class ApplicationSettingsService : IApplicationSettingsService
        {
            public void Save()
            {
                var configurationService = ServiceUnity.ConfigurationService;
                var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                var section = (AppConfigurationSection)configuration.GetSection("Application");
                section.Environment.ApiAddress = configurationService.ApiAddress;
                section.Environment.ConnectMode = configurationService.ConnectMode;
                section.Environment.Language = configurationService.Language;
                configuration.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("Application");
            }
        }
    }
}
