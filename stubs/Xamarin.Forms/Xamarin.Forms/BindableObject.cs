// Stand-in for Xamarin.Forms.BindableObject: stores the values of bindable properties, raises PropertyChanging/PropertyChanged
// when a value changes, keeps the bindings set on it (applied against its BindingContext, or the parent's when it has none)
// and writes TwoWay/OneWayToSource bindings back to their source when the target value changes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Xamarin.Forms
{
    public abstract class BindableObject : INotifyPropertyChanged
    {
        sealed class Context
        {
            public object Value;
            public bool IsSet;
            public BindingBase Binding;
            public BindingExpression Expression;
        }

        public static readonly BindableProperty BindingContextProperty = BindableProperty.Create(nameof(BindingContext), typeof(object),
            typeof(BindableObject), default(object), BindingMode.OneWay, propertyChanged: BindingContextPropertyChanged);

        readonly Dictionary<BindableProperty, Context> _properties = new Dictionary<BindableProperty, Context>();
        object _inheritedContext;
        bool _applying;

        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangingEventHandler PropertyChanging;
        public event EventHandler BindingContextChanged;

        public object BindingContext
        {
            get
            {
                Context context = GetContext(BindingContextProperty);
                return context != null && context.IsSet ? context.Value : _inheritedContext;
            }
            set => SetValue(BindingContextProperty, value);
        }

        // The main-thread dispatcher: Device's, through the platform hook Forms.Init installs.
        public IDispatcher Dispatcher => DeviceDispatcher.Instance;

        public object GetValue(BindableProperty property)
        {
            if (property == null)
                throw new ArgumentNullException(nameof(property));
            if (property == BindingContextProperty)
                return BindingContext;
            return GetOrCreateContext(property).Value;
        }

        public void SetValue(BindableProperty property, object value)
        {
            if (property == null)
                throw new ArgumentNullException(nameof(property));
            if (property.IsReadOnly)
                throw new InvalidOperationException($"The BindableProperty \"{property.PropertyName}\" is readonly.");
            SetValueCore(property, value, clearOneWayBindings: true);
        }

        public void SetValue(BindablePropertyKey propertyKey, object value)
        {
            if (propertyKey == null)
                throw new ArgumentNullException(nameof(propertyKey));
            SetValueCore(propertyKey.BindableProperty, value, clearOneWayBindings: true);
        }

        public void SetBinding(BindableProperty targetProperty, BindingBase binding)
        {
            if (targetProperty == null)
                throw new ArgumentNullException(nameof(targetProperty));
            if (binding == null)
                throw new ArgumentNullException(nameof(binding));

            Context context = GetOrCreateContext(targetProperty);
            context.Expression?.Unapply();
            context.Binding = binding;
            context.Expression = binding.CreateExpression(this, targetProperty);
            ApplyBinding(targetProperty, context);
        }

        public void RemoveBinding(BindableProperty property)
        {
            Context context = GetContext(property);
            if (context?.Binding == null)
                return;
            context.Expression.Unapply();
            context.Binding = null;
            context.Expression = null;
        }

        // Gives a child the binding context of its parent; a context set on the child itself wins.
        public static void SetInheritedBindingContext(BindableObject bindable, object value)
        {
            Context context = bindable.GetContext(BindingContextProperty);
            if (context?.Binding != null)
            {
                bindable._inheritedContext = value;
                bindable.ApplyBinding(BindingContextProperty, context);
                return;
            }
            if (context != null && context.IsSet)
            {
                bindable._inheritedContext = value;
                return;
            }
            object old = bindable._inheritedContext;
            bindable._inheritedContext = value;
            if (ReferenceEquals(old, value))
                return;
            bindable.ApplyBindings(skipBindingContext: true);
            bindable.OnBindingContextChanged();
        }

        protected virtual void OnBindingContextChanged()
        {
            BindingContextChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnPropertyChanging([CallerMemberName] string propertyName = null)
        {
            PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));
        }

        // A value set by the control itself (as a renderer would): keeps OneWay bindings, writes TwoWay ones back.
        internal void SetValueFromControl(BindableProperty property, object value)
        {
            SetValueCore(property, value, clearOneWayBindings: false);
        }

        // A value coming from a binding's source.
        internal void SetValueFromBinding(BindableProperty property, object value)
        {
            bool applying = _applying;
            _applying = true;
            try
            {
                SetValueCore(property, value, clearOneWayBindings: false);
            }
            finally
            {
                _applying = applying;
            }
        }

        void SetValueCore(BindableProperty property, object value, bool clearOneWayBindings)
        {
            if (!property.TryConvert(ref value))
                throw new ArgumentException($"Cannot convert {value} to type '{property.ReturnType}'.", nameof(value));
            if (property.ValidateValue != null && !property.ValidateValue(this, value))
                throw new ArgumentException($"Value is an invalid value for {property.PropertyName}", nameof(value));
            if (property.CoerceValue != null)
                value = property.CoerceValue(this, value);

            Context context = GetOrCreateContext(property);
            object original = property == BindingContextProperty ? BindingContext : context.Value;
            bool same = property == BindingContextProperty ? ReferenceEquals(value, original) : Equals(value, original);

            if (!same)
            {
                property.PropertyChanging?.Invoke(this, original, value);
                OnPropertyChanging(property.PropertyName);
            }
            context.Value = value;
            context.IsSet = true;

            BindingBase binding = context.Binding;
            if (binding != null && clearOneWayBindings && binding.GetRealizedMode(property) == BindingMode.OneWay)
            {
                RemoveBinding(property);
                binding = null;
            }

            if (same)
                return;

            if (binding != null && !_applying)
            {
                _applying = true;
                try
                {
                    context.Expression.ApplyToSource();
                }
                finally
                {
                    _applying = false;
                }
            }
            OnPropertyChanged(property.PropertyName);
            property.PropertyChanged?.Invoke(this, original, value);
        }

        void ApplyBindings(bool skipBindingContext)
        {
            foreach (KeyValuePair<BindableProperty, Context> entry in _properties.Where(p => p.Value.Binding != null).ToList())
            {
                if (skipBindingContext && entry.Key == BindingContextProperty)
                    continue;
                ApplyBinding(entry.Key, entry.Value);
            }
        }

        void ApplyBinding(BindableProperty property, Context context)
        {
            // A binding on BindingContext itself is resolved against the context inherited from the parent.
            object source = property == BindingContextProperty ? _inheritedContext : BindingContext;
            bool applying = _applying;
            _applying = true;
            try
            {
                context.Expression.Apply(source);
            }
            finally
            {
                _applying = applying;
            }
        }

        static void BindingContextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            bindable.ApplyBindings(skipBindingContext: true);
            bindable.OnBindingContextChanged();
        }

        Context GetContext(BindableProperty property)
        {
            lock (_properties)
                return _properties.TryGetValue(property, out Context context) ? context : null;
        }

        Context GetOrCreateContext(BindableProperty property)
        {
            lock (_properties)
            {
                if (_properties.TryGetValue(property, out Context context))
                    return context;
            }
            var created = new Context
            {
                Value = property.DefaultValueCreator != null ? property.DefaultValueCreator(this) : property.DefaultValue
            };
            lock (_properties)
            {
                if (_properties.TryGetValue(property, out Context context))
                    return context;
                _properties.Add(property, created);
            }
            return created;
        }
    }
}
