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
            var data = CoreTestHost.InConfiguredDomain(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Melverix.Linkup.Client.Shell.exe.config"),
                ReadConfiguration, "apiAddress", "connectMode", "language", "modules");

            Assert.Equal("https://linkup-server.example", data[0]);
            Assert.Equal("tcp", data[1]);
            Assert.Equal("en-US", data[2]);
            Assert.Equal("QuicklyReplyModule=True;SessionModule=True;HistoryModule=True;RobotModule=True;SystemSetupModule=True;PersonalSetupModule=True", data[3]);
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
