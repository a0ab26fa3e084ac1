// A small stand-in for the Prism library's module contract and module catalog (Prism.Modularity),
// written for this project: only what the project's modules and App use. No WPF types here.
using System.Collections.Generic;
using Prism.Ioc;

namespace Prism.Modularity
{
    /// <summary>A module is built by the container; RegisterTypes runs first, then OnInitialized.</summary>
    public interface IModule
    {
        void RegisterTypes(IContainerRegistry containerRegistry);

        void OnInitialized(IContainerProvider containerProvider);
    }

    public interface IModuleCatalog
    {
        /// <summary>The modules to load, in load order.</summary>
        IEnumerable<ModuleInfo> Modules { get; }
    }

    public class ModuleInfo
    {
        public ModuleInfo(string moduleName, string moduleType, string assemblyFile)
        {
            ModuleName = moduleName;
            ModuleType = moduleType;
            AssemblyFile = assemblyFile;
        }

        public string ModuleName { get; }

        /// <summary>Assembly-qualified type name of the IModule class.</summary>
        public string ModuleType { get; }

        /// <summary>Assembly file holding the module, relative to the program folder; may be empty.</summary>
        public string AssemblyFile { get; }
    }
}
