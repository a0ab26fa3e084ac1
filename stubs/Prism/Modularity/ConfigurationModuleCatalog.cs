// A small stand-in for the Prism library's ConfigurationModuleCatalog and its configuration
// section (Prism.Modularity), written for this project. The program's config file declares
//   <configSections>
//     <section name="modules" type="Prism.Modularity.ModulesConfigurationSection, Prism"/>
//   </configSections>
//   <modules>
//     <module assemblyFile="X.dll" moduleType="Namespace.XModule, X" moduleName="XModule"/>
//   </modules>
// and the modules are loaded in the order listed. No WPF types here.
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace Prism.Modularity
{
    public class ConfigurationModuleCatalog : IModuleCatalog
    {
        private List<ModuleInfo> modules;

        /// <summary>Read from the "modules" section on first use; no section means no modules.</summary>
        public IEnumerable<ModuleInfo> Modules
        {
            get
            {
                if (modules == null)
                {
                    var section = ConfigurationManager.GetSection("modules") as ModulesConfigurationSection;
                    modules = section == null
                        ? new List<ModuleInfo>()
                        : section.Modules.Cast<ModuleConfigurationElement>()
                            .Select(m => new ModuleInfo(m.ModuleName, m.ModuleType, m.AssemblyFile)).ToList();
                }
                return modules;
            }
        }
    }

    public class ModulesConfigurationSection : ConfigurationSection
    {
        [ConfigurationProperty("", IsDefaultCollection = true)]
        public ModuleConfigurationElementCollection Modules
        {
            get { return (ModuleConfigurationElementCollection)base[""]; }
        }
    }

    [ConfigurationCollection(typeof(ModuleConfigurationElement), AddItemName = "module", CollectionType = ConfigurationElementCollectionType.BasicMap)]
    public class ModuleConfigurationElementCollection : ConfigurationElementCollection
    {
        public override ConfigurationElementCollectionType CollectionType
        {
            get { return ConfigurationElementCollectionType.BasicMap; }
        }

        protected override string ElementName
        {
            get { return "module"; }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new ModuleConfigurationElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((ModuleConfigurationElement)element).ModuleName;
        }
    }

    public class ModuleConfigurationElement : ConfigurationElement
    {
        [ConfigurationProperty("assemblyFile", IsRequired = false)]
        public string AssemblyFile
        {
            get { return (string)base["assemblyFile"]; }
        }

        [ConfigurationProperty("moduleType", IsRequired = true)]
        public string ModuleType
        {
            get { return (string)base["moduleType"]; }
        }

        [ConfigurationProperty("moduleName", IsRequired = true, IsKey = true)]
        public string ModuleName
        {
            get { return (string)base["moduleName"]; }
        }
    }
}
