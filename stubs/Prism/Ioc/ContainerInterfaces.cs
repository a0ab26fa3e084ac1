// A small stand-in for the Prism library's container abstraction (Prism.Ioc), written for this
// project: only the members the project calls. Prism.Unity.UnityContainerExtension does the work
// over a Unity container. No WPF types here, so it runs under Mono too.
using System;

namespace Prism.Ioc
{
    public interface IContainerRegistry
    {
        void RegisterInstance(Type type, object instance);
        void RegisterSingleton(Type from, Type to);
        bool IsRegistered(Type type);
    }

    public interface IContainerProvider
    {
        /// <summary>Gives the registered service, or builds a concrete class by constructor injection.</summary>
        object Resolve(Type type);
    }

    public interface IContainerExtension : IContainerProvider, IContainerRegistry
    {
    }

    public static class ContainerRegistryExtensions
    {
        public static void RegisterInstance<TInterface>(this IContainerRegistry containerRegistry, TInterface instance)
        {
            containerRegistry.RegisterInstance(typeof(TInterface), instance);
        }

        public static bool IsRegistered<T>(this IContainerRegistry containerRegistry)
        {
            return containerRegistry.IsRegistered(typeof(T));
        }
    }

    public static class ContainerProviderExtensions
    {
        public static T Resolve<T>(this IContainerProvider provider)
        {
            return (T)provider.Resolve(typeof(T));
        }
    }
}
