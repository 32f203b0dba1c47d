using System;
using System.Collections.Concurrent;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.Core.SimpleIoC
{
    /// <summary>
    /// The plug-in's container: one instance per registered type
    /// </summary>
    public sealed class ContainerService
    {
        private readonly ConcurrentDictionary<Type, object> instances = new ConcurrentDictionary<Type, object>();

        public static ContainerService Instance { get; } = new ContainerService();

        /// <summary>
        /// Registers the instance returned for <typeparamref name="T"/>; a later registration replaces it.
        /// </summary>
        public void RegisterSingleton<T>(T instance)
        {
            instances[typeof(T)] = instance;
        }

        /// <summary>
        /// Throws KeyNotFoundException for a type that was never registered.
        /// </summary>
        public T Resolve<T>()
        {
            return (T)instances[typeof(T)];
        }
    }
}
