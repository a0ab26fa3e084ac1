/*
 * Chooses and holds one process-wide ICommonLanguage that supplies localized strings, a
 * ResourceManager and a CultureInfo. Reading Current fills a static field lazily: GetLanguages
 * reflects over the executing assembly and builds one instance of each public class implementing
 * ICommonLanguage, and the first whose IsDefault is true is kept. ResourceManager and Culture
 * forward to Current. Assigning Current before the first read skips the scan, and assigning it
 * later switches every caller.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Melverix.Linkup.Languages
{
    /// <summary>
    /// The system message, reason
    /// </summary>
    public class CommonLanguage
    {
        /// <summary>
        /// language
        /// 
        /// </summary>
        private static ICommonLanguage _Language = null;

        /// <summary>
        /// current language class
        /// </summary>
        public static ICommonLanguage Current
        {
            get
            {
                // A null field, including one set by assigning null, reruns the scan; if no
                // language reports IsDefault, each read rescans and returns null.
                if (_Language == null)
                {
                    List<ICommonLanguage> languages = GetLanguages();

                    for (int i = 0; i < languages.Count; i++)
                    {
                        if (languages[i].IsDefault)
                        {
                            _Language = languages[i];
                            // The first default in exported-type order wins, and later defaults
                            // are ignored.
                            break;
                        }
                    }
                }

                return _Language;
            }
            set
            {
                _Language = value;
            }
        }

        /// <summary>
        ///  current<see cref="ResourceManager"/> supported
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                return Current.ResourceManager;
            }
        }

        /// <summary>
        ///  Current language culture Information 
        /// </summary>
        public static CultureInfo Culture
        {
            get
            {
                return Current.Culture;
            }
        }

        /// <summary>
        /// Gets all languages in this assembly
        /// </summary>
        /// <returns></returns>
        public static List<ICommonLanguage> GetLanguages()
        {
            List<ICommonLanguage> languages = new List<ICommonLanguage>();

            Type[] types = System.Reflection.Assembly.GetExecutingAssembly().GetExportedTypes();
            for (int i = 0; i < types.Length; i++)
            {
                // The interface is matched by its simple name, and only public types are listed.
                if (types[i].IsClass && types[i].GetInterface("ICommonLanguage") != null)
                {
                    try
                    {
                        // Abstract classes, types without a public parameterless constructor, and
                        // constructors that throw all end in the empty catch and are skipped.
                        ICommonLanguage lang = (ICommonLanguage)Activator.CreateInstance(types[i]);

                        if (lang != null)
                        {
                            languages.Add(lang);
                        }
                    }
                    catch (Exception)
                    {

                    }


                }
            }
            return languages;
        }
    }
}
