using System;
using System.Collections.Generic;
using System.Linq;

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
            return baseType.Assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsAbstract && t != baseType && baseType.IsAssignableFrom(t))
                .ToList();
        }
    }
}
