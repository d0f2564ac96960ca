// Stand-in for Unity 4 (Microsoft.Practices.Unity): a small dependency-injection container with
// the members Dispatch calls: named type and instance registrations, singletons, constructor
// injection with parameter overrides and [Dependency] property injection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Microsoft.Practices.Unity
{
    public interface IUnityContainer : IDisposable
    {
        IUnityContainer RegisterType(Type from, Type to, string name, LifetimeManager lifetimeManager);
        IUnityContainer RegisterInstance(Type type, string name, object instance);
        object Resolve(Type type, string name, params ResolverOverride[] overrides);
        bool IsRegistered(Type type, string name);
    }

    /// <summary>Marks the constructor the container calls.</summary>
    [AttributeUsage(AttributeTargets.Constructor)]
    public sealed class InjectionConstructorAttribute : Attribute
    {
    }

    /// <summary>Marks a property (or parameter) the container fills, by registration name.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class DependencyAttribute : Attribute
    {
        public DependencyAttribute() { }
        public DependencyAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    public abstract class ResolverOverride
    {
    }

    /// <summary>Gives the value of a constructor parameter by its name.</summary>
    public class ParameterOverride : ResolverOverride
    {
        public ParameterOverride(string parameterName, object parameterValue)
        {
            ParameterName = parameterName;
            Value = parameterValue;
        }
        public string ParameterName { get; }
        public object Value { get; }
    }

    public abstract class LifetimeManager
    {
        public abstract object GetValue();
        public abstract void SetValue(object newValue);
    }

    /// <summary>One instance for the life of the container.</summary>
    public class ContainerControlledLifetimeManager : LifetimeManager
    {
        /// <summary>
        /// No lock is taken here, so two threads that resolve the same singleton at once can each
        /// build one. Unity's ContainerControlledLifetimeManager holds a lock from a GetValue that
        /// finds nothing until the SetValue that follows it.
        /// </summary>
        private object m_value;
        public override object GetValue() => m_value;
        public override void SetValue(object newValue) => m_value = newValue;
    }

    public class ResolutionFailedException : Exception
    {
        public ResolutionFailedException(Type type, string name, string message, Exception inner = null)
            : base($"Resolution of {type.FullName}, name \"{name}\", failed: {message}", inner)
        {
        }
    }

    public class UnityContainer : IUnityContainer
    {
        private class Registration
        {
            public Type To;
            public LifetimeManager Lifetime;
        }

        private readonly Dictionary<Tuple<Type, string>, Registration> m_registrations = new Dictionary<Tuple<Type, string>, Registration>();

        public UnityContainer()
        {
            RegisterInstance(typeof(IUnityContainer), null, this);
        }

        public IUnityContainer RegisterType(Type from, Type to, string name, LifetimeManager lifetimeManager)
        {
            m_registrations[Tuple.Create(from, name)] = new Registration { To = to, Lifetime = lifetimeManager };
            return this;
        }

        public IUnityContainer RegisterInstance(Type type, string name, object instance)
        {
            var lifetime = new ContainerControlledLifetimeManager();
            lifetime.SetValue(instance);
            m_registrations[Tuple.Create(type, name)] = new Registration { To = instance?.GetType() ?? type, Lifetime = lifetime };
            return this;
        }

        public bool IsRegistered(Type type, string name) => m_registrations.ContainsKey(Tuple.Create(type, name));

        public object Resolve(Type type, string name, params ResolverOverride[] overrides)
        {
            Registration reg;
            if (m_registrations.TryGetValue(Tuple.Create(type, name), out reg))
            {
                var value = reg.Lifetime?.GetValue();
                if (value != null)
                    return value;
                value = Build(reg.To, overrides);
                reg.Lifetime?.SetValue(value);
                return value;
            }
            if (name == null && type.IsClass && !type.IsAbstract && type != typeof(string) && !type.IsPrimitive)
                return Build(type, overrides);
            throw new ResolutionFailedException(type, name, "no registration");
        }

        private object Build(Type type, ResolverOverride[] overrides)
        {
            var ctors = type.GetConstructors();
            // When several public constructors share the greatest parameter count and none is
            // marked, this stub takes the first one that reflection lists, whereas Unity refuses
            // to choose between them and fails the resolution.
            var ctor = ctors.FirstOrDefault(c => c.IsDefined(typeof(InjectionConstructorAttribute), false))
                       ?? ctors.OrderByDescending(c => c.GetParameters().Length).FirstOrDefault();
            if (ctor == null)
                throw new ResolutionFailedException(type, null, "no public constructor");

            var args = ctor.GetParameters().Select(p =>
            {
                var po = overrides.OfType<ParameterOverride>().FirstOrDefault(o => o.ParameterName == p.Name);
                if (po != null)
                    return po.Value;
                var dep = p.GetCustomAttribute<DependencyAttribute>();
                return Resolve(p.ParameterType, dep?.Name, overrides);
            }).ToArray();

            object instance;
            try
            {
                instance = ctor.Invoke(args);
            }
            catch (TargetInvocationException e)
            {
                throw new ResolutionFailedException(type, null, e.InnerException?.Message, e.InnerException);
            }

            foreach (var prop in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var dep = prop.GetCustomAttribute<DependencyAttribute>();
                if (dep != null && prop.CanWrite)
                    prop.SetValue(instance, Resolve(prop.PropertyType, dep.Name, overrides));
            }
            return instance;
        }

        public void Dispose()
        {
            foreach (var value in m_registrations.Values.Select(r => r.Lifetime?.GetValue()).Distinct().ToList())
                if (value != this)
                    (value as IDisposable)?.Dispose();
            m_registrations.Clear();
        }
    }

    /// <summary>The generic forms the callers use.</summary>
    public static class UnityContainerExtensions
    {
        public static IUnityContainer RegisterType<TFrom, TTo>(this IUnityContainer container, string name) where TTo : TFrom
            => container.RegisterType(typeof(TFrom), typeof(TTo), name, null);

        public static IUnityContainer RegisterType<T>(this IUnityContainer container, LifetimeManager lifetimeManager)
            => container.RegisterType(typeof(T), typeof(T), null, lifetimeManager);

        public static IUnityContainer RegisterInstance<T>(this IUnityContainer container, T instance)
            => container.RegisterInstance(typeof(T), null, instance);

        public static T Resolve<T>(this IUnityContainer container, params ResolverOverride[] overrides)
            => (T)container.Resolve(typeof(T), null, overrides);

        public static T Resolve<T>(this IUnityContainer container, string name, params ResolverOverride[] overrides)
            => (T)container.Resolve(typeof(T), name, overrides);
    }
}
