/*
 * Holds one shared shell language for the process. On the first read of Current, every exported
 * class in this assembly that implements IShellLanguage is created, and the first one marked
 * IsDefault is cached. ResourceManager and Culture forward to that cached language.
 */
#region using...

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;

#endregion

namespace Melverix.Linkup.Client.Languages
{
    public class ShellLanguage
    {
        /// <summary>
        /// Null until a default is found or a value is assigned; assigning null makes the next read
        /// search again.
        /// </summary>
        private static IShellLanguage _Language;

        /// <summary>
        /// 返回当前使用的语言，未设置时使用默认语言。
        /// </summary>
        public static IShellLanguage Current
        {
            get
            {
                // If no language reports IsDefault, null is returned and the reflection scan
                // repeats on every later read.
                if (_Language == null)
                {
                    List<IShellLanguage> languages = ShellLanguage.GetLanguages();
                    for (int i = 0; i < languages.Count; i++)
                    {
                        if (languages[i].IsDefault)
                        {
                            _Language = languages[i];
                            return _Language;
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
        /// 返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                // Throws NullReferenceException when Current resolves to null.
                return ShellLanguage.Current.ResourceManager;
            }
        }

        /// <summary>
        /// 返回当前语言的区域性信息。
        /// </summary>
        public static CultureInfo Culture
        {
            get
            {
                return ShellLanguage.Current.Culture;
            }
        }

        public static List<IShellLanguage> GetLanguages()
        {
            List<IShellLanguage> languages = new List<IShellLanguage>();
            Type[] exportedTypes = Assembly.GetExecutingAssembly().GetExportedTypes();
            for (int i = 0; i < exportedTypes.Length; i++)
            {
                // GetInterface matches the interface by its simple name.
                if (exportedTypes[i].IsClass && exportedTypes[i].GetInterface("IShellLanguage") != null)
                {
                    // Types that cannot be created, such as abstract classes or classes without a
                    // public parameterless constructor, throw here and are skipped silently, so
                    // the list may be empty.
                    try
                    {
                        IShellLanguage language = (IShellLanguage)Activator.CreateInstance(exportedTypes[i]);
                        if (language != null)
                        {
                            languages.Add(language);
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
