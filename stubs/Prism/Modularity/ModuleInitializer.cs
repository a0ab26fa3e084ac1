// A small stand-in for the Prism library's module loading (Prism.Modularity), written for this
// project: each catalog module in order is loaded, built by the container (constructor
// injection), then its RegisterTypes and OnInitialized run. No WPF types here.
using System;
using System.IO;
using System.Reflection;
using Prism.Ioc;

namespace Prism.Modularity
{
    public static class ModuleInitializer
    {
        public static void InitializeModules(IModuleCatalog catalog, IContainerExtension container)
        {
            foreach (var info in catalog.Modules)
            {
                var module = (IModule)container.Resolve(GetModuleType(info));
                module.RegisterTypes(container);
                module.OnInitialized(container);
            }
        }

        private static Type GetModuleType(ModuleInfo info)
        {
            if (string.IsNullOrEmpty(info.AssemblyFile))
                return Type.GetType(info.ModuleType, true);
            var assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, info.AssemblyFile));
            return assembly.GetType(info.ModuleType.Split(',')[0].Trim(), true);
        }
    }
}
