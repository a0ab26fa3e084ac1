using System;
using System.IO;
using System.Xml;

namespace Melverix.Linkup.Client.Updater
{
    /// <summary>
    /// Started by the Shell (UpdateApiAddressView, UpdateConnectModeView, UpdateLanguageView) from its
    /// Updater folder with one argument "apiaddress:&lt;address&gt;", "connectmode:&lt;tcp|http&gt;" or
    /// "language:&lt;code&gt;". It writes that value into the matching attribute of
    /// Application/environment in the Shell's config file in the parent folder, which the Shell
    /// reads at its next start. Any other argument changes nothing.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            if (args.Length != 1)
                return;
            string attribute = null;
            string value = null;
            foreach (var pair in new[] { new[] { "apiaddress:", "apiAddress" }, new[] { "connectmode:", "connectMode" }, new[] { "language:", "language" } })
            {
                if (args[0].StartsWith(pair[0], StringComparison.OrdinalIgnoreCase))
                {
                    attribute = pair[1];
                    value = args[0].Substring(pair[0].Length);
                }
            }
            if (attribute == null)
                return;

            string shellDirectory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.FullName;
            string configPath = Path.Combine(shellDirectory, "Melverix.Linkup.Client.Shell.exe.config");
            if (!File.Exists(configPath))
                return;
            var document = new XmlDocument { PreserveWhitespace = true };
            document.Load(configPath);
            var environment = (XmlElement)document.SelectSingleNode("/configuration/Application/environment");
            environment.SetAttribute(attribute, value);
            document.Save(configPath);
        }
    }
}
