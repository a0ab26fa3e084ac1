using System;
using System.IO;
using System.Linq;
using Melverix.Linkup.Client.Core;
using Prism.Modularity;
using Xunit;

namespace Melverix.Linkup.Tests.Shell
{
    public class ShellStartTests
    {
        /// <summary>
        /// The Shell's built config file, made the config file of a new AppDomain as it is for the
        /// program, gives ConfigurationService and ConfigurationModuleCatalog what they read.
        /// </summary>
        [Fact]
        public void ShippedConfigFileGivesEnvironmentAndSixModulesInDependencyOrder()
        {
            var setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Melverix.Linkup.Client.Shell.exe.config"),
            };
            var domain = AppDomain.CreateDomain("shell-config", null, setup);
            try
            {
                domain.DoCallBack(ReadConfiguration);
                Assert.Equal("https://linkup-server.example", domain.GetData("apiAddress"));
                Assert.Equal("tcp", domain.GetData("connectMode"));
                Assert.Equal("en-US", domain.GetData("language"));
                Assert.Equal("QuicklyReplyModule=True;SessionModule=True;HistoryModule=True;RobotModule=True;SystemSetupModule=True;PersonalSetupModule=True",
                    domain.GetData("modules"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void ReadConfiguration()
        {
            var configurationService = new ConfigurationService();
            var current = AppDomain.CurrentDomain;
            current.SetData("apiAddress", configurationService.ApiAddress);
            current.SetData("connectMode", configurationService.ConnectMode);
            current.SetData("language", configurationService.Language);
            // True when the type exists, is an IModule and lies in the assembly file the loader opens.
            current.SetData("modules", string.Join(";", new ConfigurationModuleCatalog().Modules.Select(m =>
            {
                var type = Type.GetType(m.ModuleType, false);
                return m.ModuleName + "=" + (type != null && type.GetInterfaces().Contains(typeof(IModule))
                    && Path.GetFileNameWithoutExtension(m.AssemblyFile) == type.Assembly.GetName().Name);
            })));
        }
    }
}
