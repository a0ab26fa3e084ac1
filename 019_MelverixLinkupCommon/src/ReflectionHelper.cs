using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Melverix.Linkup.Common
{
    public static class ReflectionHelper
    {
        /// <summary>
        /// The concrete classes in T's assembly that derive from T, for callers that create one
        /// instance of each (the socket dispatchers build their handlers this way).
        /// </summary>
        public static List<Type> GetTypeListBaseOn<T>()
        {
            Type baseType = typeof(T);
            Type[] types;
            try
            {
                types = baseType.Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // Types whose dependencies cannot be loaded here (views without their UI assembly)
                // come back as null; the rest are still searched.
                types = e.Types;
            }
            return types
                .Where(t => t != null && t.IsClass && !t.IsAbstract && t.IsSubclassOf(baseType))
                .ToList();
        }

        /// <summary>
        /// Every field the type and its base types declare, static or not, public or not (the
        /// validation and UI helpers pick the DependencyProperty fields from them).
        /// </summary>
        public static List<FieldInfo> GetAllFieldInfo(this Type type)
        {
            var list = new List<FieldInfo>();
            for (Type t = type; t != null; t = t.BaseType)
            {
                list.AddRange(t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly));
            }
            return list;
        }
    }
}
