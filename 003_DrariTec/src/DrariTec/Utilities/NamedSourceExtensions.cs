/*
 * Lets XAML refer to an element by a string key. Setting the attached Key property on an element
 * registers it in a static, process-wide table of weak references. A NamedSourceExtension whose
 * Source is that key later yields the element, or null if the element was never registered or has
 * been collected.
 */
using System.Runtime.CompilerServices;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.Generic;

namespace DrariTec.Utilities
{
    public class NamedSourceExtension : IMarkupExtension
    {
        public static readonly BindableProperty KeyProperty =
                BindableProperty.CreateAttached("Key", typeof(string),
                               typeof(NamedSourceExtension), null,
                                              propertyChanged: NamedSourceKeyChanged);

        /// <summary>
        /// Weak references keep this table from holding registered elements alive.
        /// </summary>
        private static Dictionary<string, WeakReference<object>> _sources = new Dictionary<string,WeakReference<object>>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetKey(BindableObject obj, string value) =>
                            obj.SetValue(KeyProperty, value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void NamedSourceKeyChanged(BindableObject obj, object oldValue, object newValue) =>
                             Add((string)newValue, obj);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Add(string key, object target)
        {
            WeakReference<object> reference;
            // A key registered again points its existing reference at the new target, so the
            // latest element with that key wins; a null key makes the dictionary throw
            // ArgumentNullException.
            if (_sources.TryGetValue(key, out reference))
                reference.SetTarget(target);
            else
                _sources.Add(key, new WeakReference<object>(target));
        }

        public string Source { set => _source = value; }
        string _source;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NamedSourceExtension() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NamedSourceExtension(string source) { Source = source; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            WeakReference<object> reference;
            object target = null;
            // Only elements registered before this runs are found, so the keyed element must be
            // set up earlier in the XAML.
            if (_sources.TryGetValue(_source, out reference))
                reference.TryGetTarget(out target);
            return target;
        }
    }
}
