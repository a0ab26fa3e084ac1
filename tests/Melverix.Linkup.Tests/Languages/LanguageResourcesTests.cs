/*
 * Checks the language classes of both parts: with nothing configured, en-US is picked with its
 * resource texts, and every class's string properties resolve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Languages;
using Xunit;

namespace Melverix.Linkup.Tests.Languages
{
    public class LanguageResourcesTests
    {
        // Screens read ShellLanguage.Current / CommonLanguage.Current; with nothing configured
        // the class marked IsDefault (en-US) is picked and its texts come from its embedded .resx.
        [Fact]
        public void Default_language_of_both_parts_is_en_US_with_texts_from_its_resource()
        {
            Assert.Equal("en-US", ShellLanguage.Current.Culture.Name);
            Assert.Equal("Cancel", ShellLanguage.Current.Cancel);
            Assert.Equal("en-US", CommonLanguage.Current.Culture.Name);
            Assert.Equal("Busy", CommonLanguage.Current.EnumStaffOnlineStatus_Busy);
        }

        // Every language class of 001 and 010 must find its resource and every key it reads.
        [Fact]
        public void Every_language_class_finds_every_key_it_reads()
        {
            var missing = new List<string>();
            // Classes are found by interface across both assemblies, so a new language class is
            // checked without being listed here.
            var languageTypes = typeof(ICommonLanguage).Assembly.GetExportedTypes().Where(t => t.IsClass && typeof(ICommonLanguage).IsAssignableFrom(t))
                .Concat(typeof(IShellLanguage).Assembly.GetExportedTypes().Where(t => t.IsClass && typeof(IShellLanguage).IsAssignableFrom(t)))
                .ToList();
            // The count guards the search itself, because a class that stopped being exported or
            // implementing its interface would otherwise be skipped silently.
            Assert.Equal(14, languageTypes.Count);
            foreach (var type in languageTypes)
            {
                // Each language class needs a public parameterless constructor.
                var language = Activator.CreateInstance(type);
                foreach (var property in type.GetProperties().Where(p => p.PropertyType == typeof(string)))
                {
                    try
                    {
                        // Only string properties are read, and a null value counts as a missing
                        // key.
                        if (property.GetValue(language) == null)
                            missing.Add(type.FullName + "." + property.Name);
                    }
                    catch (TargetInvocationException e)
                    {
                        // A throwing getter adds one entry naming the inner exception, and the
                        // break moves on to the next class.
                        missing.Add(type.FullName + ": " + e.InnerException.GetType().Name);
                        break;
                    }
                }
            }
            // Collecting every gap before asserting shows them all in a single failure message.
            Assert.Empty(missing);
        }
    }
}
