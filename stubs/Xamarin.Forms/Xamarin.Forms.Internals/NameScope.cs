// Stand-in for Xamarin.Forms.Internals.INameScope and NameScope: the names (x:Name) of a XAML page's elements,
// kept on the page's root element.
using System;
using System.Collections.Generic;

namespace Xamarin.Forms.Internals
{
    public interface INameScope
    {
        object FindByName(string name);
        void RegisterName(string name, object scopedElement);
    }

    public class NameScope : INameScope
    {
        public static readonly BindableProperty NameScopeProperty = BindableProperty.CreateAttached("NameScope", typeof(INameScope), typeof(NameScope), default(INameScope));

        readonly Dictionary<string, object> _names = new Dictionary<string, object>();

        public static INameScope GetNameScope(BindableObject bindable) => (INameScope)bindable.GetValue(NameScopeProperty);

        public static void SetNameScope(BindableObject bindable, INameScope value)
        {
            if (bindable.GetValue(NameScopeProperty) == null)
                bindable.SetValue(NameScopeProperty, value);
        }

        public object FindByName(string name)
        {
            lock (_names)
                return _names.TryGetValue(name, out object element) ? element : null;
        }

        public void RegisterName(string name, object scopedElement)
        {
            if (name == null)
                throw new ArgumentNullException(nameof(name));
            if (name == "")
                throw new ArgumentException("name was provided as empty string.", nameof(name));
            lock (_names)
            {
                if (_names.ContainsKey(name))
                    throw new ArgumentException($"An element with the name \"{name}\" already exists in this NameScope", nameof(name));
                _names[name] = scopedElement;
            }
        }
    }
}
