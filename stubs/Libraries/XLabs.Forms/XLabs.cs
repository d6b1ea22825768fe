// Stands in for XLabs: its resolver and simple container, the device with its battery, and the Forms initialiser.
using System;
using System.Collections.Generic;

namespace XLabs.Ioc
{
    public interface IResolver
    {
        T Resolve<T>() where T : class;
    }

    public interface IDependencyContainer
    {
        IDependencyContainer Register<T>(Func<IResolver, T> func) where T : class;
        IResolver GetResolver();
    }

    public class SimpleContainer : IDependencyContainer, IResolver
    {
        readonly Dictionary<Type, Func<IResolver, object>> _factories = new Dictionary<Type, Func<IResolver, object>>();

        public IDependencyContainer Register<T>(Func<IResolver, T> func) where T : class
        {
            _factories[typeof(T)] = func;
            return this;
        }

        public IResolver GetResolver() => this;

        public T Resolve<T>() where T : class => _factories.TryGetValue(typeof(T), out var factory) ? (T)factory(this) : null;
    }

    public static class Resolver
    {
        static IResolver _resolver;

        public static bool IsSet => _resolver != null;

        public static void SetResolver(IResolver resolver) => _resolver = resolver;

        public static T Resolve<T>() where T : class =>
            (_resolver ?? throw new InvalidOperationException("IResolver instance has not been set.")).Resolve<T>();
    }
}

namespace XLabs.Platform.Device
{
    public interface IBattery
    {
        /// <summary>The charge in percent.</summary>
        int Level { get; }
    }

    public interface IDevice
    {
        IBattery Battery { get; }
    }

    /// <summary>The device's battery; the device host sets its level.</summary>
    public class Battery : IBattery
    {
        public int Level { get; set; } = 100;
    }

    public class AndroidDevice : IDevice
    {
        public static IDevice CurrentDevice { get; } = new AndroidDevice();

        public IBattery Battery { get; } = new Battery();
    }
}

namespace XLabs.Forms
{
    public static class XFormsAppX
    {
        public static void Init()
        {
        }
    }
}

namespace XLabs.Forms.Controls
{
    // Named in the app's using directives and XAML only.
    internal static class NamespaceMarker
    {
    }
}

namespace XLabs.Forms.Pages
{
    // Named in the app's using directives only.
    internal static class NamespaceMarker
    {
    }
}
