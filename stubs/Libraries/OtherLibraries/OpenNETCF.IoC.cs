// Stands in for OpenNETCF.IoC: the root work item's service registry, one service per type.
using System;
using System.Collections.Generic;

namespace OpenNETCF.IoC
{
    public class ServiceCollection
    {
        readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        /// <summary>The service registered for T, or null.</summary>
        public T Get<T>() where T : class
        {
            lock (_services)
                return _services.TryGetValue(typeof(T), out var service) ? (T)service : null;
        }

        public void Add<T>(T service) where T : class
        {
            lock (_services)
                _services[typeof(T)] = service;
        }

        /// <summary>Creates a T and registers it.</summary>
        public T AddNew<T>() where T : class
        {
            var service = (T)Activator.CreateInstance(typeof(T), true);
            Add(service);
            return service;
        }
    }

    public static class RootWorkItem
    {
        public static ServiceCollection Services { get; } = new ServiceCollection();
    }
}
