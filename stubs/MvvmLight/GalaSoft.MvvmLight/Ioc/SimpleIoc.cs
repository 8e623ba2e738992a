// Stand-in for GalaSoft.MvvmLight.Ioc.SimpleIoc: a container that keeps one instance per registered type,
// made by the given factory or by the class's constructor (the one marked PreferredConstructor, else the only
// public one) with its parameters resolved from the container. A type is registered once.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace GalaSoft.MvvmLight.Ioc
{
    public class SimpleIoc
    {
        private readonly Dictionary<Type, Func<object>> _factories = new Dictionary<Type, Func<object>>();
        private readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

        public static SimpleIoc Default { get; } = new SimpleIoc();

        public void Register<TClass>(Func<TClass> factory) where TClass : class
        {
            lock (_factories)
            {
                if (_factories.ContainsKey(typeof(TClass)))
                    throw new InvalidOperationException($"There is already a factory registered for {typeof(TClass).FullName}.");
                _factories[typeof(TClass)] = () => factory();
            }
        }

        public void Register<TClass>() where TClass : class => Register<TClass, TClass>();

        public void Register<TInterface, TClass>() where TInterface : class where TClass : class, TInterface
        {
            lock (_factories)
            {
                if (_factories.ContainsKey(typeof(TInterface)))
                    throw new InvalidOperationException($"There is already a class registered for {typeof(TInterface).FullName}.");
                _factories[typeof(TInterface)] = () => Construct(typeof(TClass));
            }
        }

        public bool IsRegistered<TClass>()
        {
            lock (_factories)
                return _factories.ContainsKey(typeof(TClass));
        }

        public TService GetInstance<TService>() => (TService)GetInstance(typeof(TService));

        public object GetInstance(Type serviceType)
        {
            Func<object> factory;
            lock (_factories)
            {
                if (_instances.TryGetValue(serviceType, out var existing))
                    return existing;
                if (!_factories.TryGetValue(serviceType, out factory))
                    throw new InvalidOperationException($"Type not found in cache: {serviceType.FullName}.");
            }
            var instance = factory();
            lock (_factories)
            {
                if (_instances.TryGetValue(serviceType, out var made))
                    return made;
                _instances[serviceType] = instance;
            }
            return instance;
        }

        public void Unregister<TClass>(TClass instance) where TClass : class
        {
            lock (_factories)
            {
                foreach (var key in _instances.Where(pair => ReferenceEquals(pair.Value, instance)).Select(pair => pair.Key).ToList())
                    _instances.Remove(key);
            }
        }

        private object Construct(Type type)
        {
            var constructors = type.GetConstructors(BindingFlags.Public | BindingFlags.Instance);
            var constructor = constructors.FirstOrDefault(c => c.GetCustomAttribute<PreferredConstructorAttribute>() != null)
                ?? (constructors.Length == 1 ? constructors[0] : throw new InvalidOperationException($"No preferred constructor found for {type.FullName}."));
            var parameters = constructor.GetParameters().Select(p => GetInstance(p.ParameterType)).ToArray();
            return constructor.Invoke(parameters);
        }
    }
}
