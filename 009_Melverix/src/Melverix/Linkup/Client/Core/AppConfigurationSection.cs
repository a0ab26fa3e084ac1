/*
 * Maps an application config section whose required environment element carries three required
 * strings: API address, connect mode and language. Each property reads and writes the base indexer
 * under its attribute name, so loading fails if any of these attributes is absent.
 */
using System;
using System.Configuration;

namespace Melverix.Linkup.Client.Core
{
    public class AppConfigurationSection : ConfigurationSection
    {
        [ConfigurationProperty("environment", IsRequired = true)]
        public EnvironmentElement Environment
        {
            // Because of `as`, this returns null instead of throwing when the stored value is not
            // an EnvironmentElement.
            get { return this["environment"] as EnvironmentElement; }
            set { this["environment"] = value; }
        }
    }

    public class EnvironmentElement : ConfigurationElement
    {
        [ConfigurationProperty("apiAddress", IsRequired = true)]
        public string ApiAddress
        {
            // The stored object is converted with ToString. The indexer key must match the
            // ConfigurationProperty name exactly, or a different entry is read.
            get { return this["apiAddress"].ToString(); }
            set { this["apiAddress"] = value; }
        }


        [ConfigurationProperty("connectMode", IsRequired = true)]
        public string ConnectMode
        {
            get { return this["connectMode"].ToString(); }
            set { this["connectMode"] = value; }
        }

        [ConfigurationProperty("language", IsRequired = true)]
        public string Language
        {
            get { return this["language"].ToString(); }
            set { this["language"] = value; }
        }
    }
}
