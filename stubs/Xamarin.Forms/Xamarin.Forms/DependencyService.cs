// Stand-in for Xamarin.Forms.DependencyService: platform services registered by type and got by an interface they implement,
// one shared instance each (or a new one when asked); Get answers null when nothing registered fits.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Xamarin.Forms
{
    public enum DependencyFetchTarget
    {
        GlobalInstance,
        NewInstance
    }

    public static class DependencyService
    {
        sealed class Implementation
        {
            public Type Type;
            public object GlobalInstance;
        }

        static readonly object s_lock = new object();
        static readonly List<Type> s_types = new List<Type>();
        static readonly Dictionary<Type, Implementation> s_implementations = new Dictionary<Type, Implementation>();

        public static T Get<T>(DependencyFetchTarget fetchTarget = DependencyFetchTarget.GlobalInstance) where T : class
        {
            Implementation implementation;
            lock (s_lock)
            {
                if (!s_implementations.TryGetValue(typeof(T), out implementation))
                {
                    Type type = s_types.FirstOrDefault(t => typeof(T).IsAssignableFrom(t));
                    if (type == null)
                        return null;
                    implementation = new Implementation { Type = type };
                    s_implementations[typeof(T)] = implementation;
                }
                if (fetchTarget == DependencyFetchTarget.GlobalInstance)
                {
                    if (implementation.GlobalInstance == null)
                        implementation.GlobalInstance = Activator.CreateInstance(implementation.Type);
                    return (T)implementation.GlobalInstance;
                }
            }
            return (T)Activator.CreateInstance(implementation.Type);
        }

        public static void Register<T>() where T : class
        {
            lock (s_lock)
            {
                if (!s_types.Contains(typeof(T)))
                    s_types.Add(typeof(T));
            }
        }

        public static void Register<T, TImpl>() where T : class where TImpl : class, T
        {
            lock (s_lock)
                s_implementations[typeof(T)] = new Implementation { Type = typeof(TImpl) };
        }

        public static void RegisterSingleton<T>(T instance) where T : class
        {
            lock (s_lock)
                s_implementations[typeof(T)] = new Implementation { Type = instance.GetType(), GlobalInstance = instance };
        }
    }
}
