/*
 * MethodInvokerCache.Create gets IMethodInvoker instances from
 * FastReflectionFactories.MethodInvokerFactory. MethodInvokerFactory builds a new MethodInvoker on
 * every call.
 */
using System.Reflection;

namespace Melverix.Linkup.Common
{
    public class MethodInvokerCache : FastReflectionCache<MethodInfo, IMethodInvoker>
    {
        protected override IMethodInvoker Create(MethodInfo key)
        {
            return FastReflectionFactories.MethodInvokerFactory.Create(key);
        }
    }

    public class MethodInvokerFactory : IFastReflectionFactory<MethodInfo, IMethodInvoker>
    {
        public IMethodInvoker Create(MethodInfo key)
        {
            return new MethodInvoker(key);
        }

        /// <summary>
        /// The explicit interface member forwards to the public Create.
        /// </summary>
        IMethodInvoker IFastReflectionFactory<MethodInfo, IMethodInvoker>.Create(MethodInfo key)
        {
            return Create(key);
        }
    }
}
