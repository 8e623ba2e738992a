// Stand-in for Xamarin.Forms.BindingBase, Binding and IValueConverter: a binding follows its path from the source
// (Binding.Source, else the target's BindingContext) through INotifyPropertyChanged objects, updates the target when a
// property on the path changes, and writes the target's value back for TwoWay and OneWayToSource bindings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Xamarin.Forms
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public abstract class BindingBase
    {
        public BindingMode Mode { get; set; }
        public string StringFormat { get; set; }
        public object TargetNullValue { get; set; }
        public object FallbackValue { get; set; }

        internal BindingMode GetRealizedMode(BindableProperty property)
        {
            return Mode != BindingMode.Default ? Mode : property.DefaultBindingMode;
        }

        internal abstract BindingExpression CreateExpression(BindableObject target, BindableProperty property);
    }

    public sealed class Binding : BindingBase
    {
        public const string SelfPath = ".";

        public Binding()
        {
        }

        public Binding(string path, BindingMode mode = BindingMode.Default, IValueConverter converter = null, object converterParameter = null,
            string stringFormat = null, object source = null)
        {
            Path = path;
            Mode = mode;
            Converter = converter;
            ConverterParameter = converterParameter;
            StringFormat = stringFormat;
            Source = source;
        }

        public string Path { get; set; }
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public object Source { get; set; }

        internal override BindingExpression CreateExpression(BindableObject target, BindableProperty property)
        {
            return new PathBindingExpression(this, target, property);
        }
    }

    // One binding applied to one target property.
    internal abstract class BindingExpression
    {
        public abstract void Apply(object context);
        public abstract void ApplyToSource();
        public abstract void Unapply();
    }

    internal sealed class PathBindingExpression : BindingExpression
    {
        sealed class Part
        {
            public string Name;          // property name, or null for an indexer
            public string Index;         // indexer argument
            public string ChangeName => Name ?? "Item";
        }

        // Holds the expression weakly, so a source that outlives its target does not keep the target alive.
        sealed class Listener
        {
            readonly WeakReference<PathBindingExpression> _expression;
            readonly INotifyPropertyChanged _source;
            readonly Part _part;

            public Listener(PathBindingExpression expression, INotifyPropertyChanged source, Part part)
            {
                _expression = new WeakReference<PathBindingExpression>(expression);
                _source = source;
                _part = part;
                _source.PropertyChanged += OnPropertyChanged;
            }

            public void Detach()
            {
                _source.PropertyChanged -= OnPropertyChanged;
            }

            void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (!_expression.TryGetTarget(out PathBindingExpression expression))
                {
                    Detach();
                    return;
                }
                string name = e.PropertyName;
                if (!string.IsNullOrEmpty(name) && name != _part.ChangeName && !(_part.Name == null && name.StartsWith("Item[", StringComparison.Ordinal)))
                    return;
                expression.OnSourceChanged();
            }
        }

        readonly Binding _binding;
        readonly WeakReference<BindableObject> _target;
        readonly BindableProperty _property;
        readonly List<Part> _parts;
        readonly List<Listener> _listeners = new List<Listener>();
        object _context;
        bool _applied;

        public PathBindingExpression(Binding binding, BindableObject target, BindableProperty property)
        {
            _binding = binding;
            _target = new WeakReference<BindableObject>(target);
            _property = property;
            _parts = Parse(binding.Path);
        }

        BindingMode Mode => _binding.GetRealizedMode(_property);

        public override void Apply(object context)
        {
            _context = context;
            _applied = true;
            Subscribe();
            if (Mode == BindingMode.OneWayToSource)
                ApplyToSource();
            else
                ApplyToTarget();
        }

        public override void Unapply()
        {
            _applied = false;
            Unsubscribe();
        }

        public override void ApplyToSource()
        {
            BindingMode mode = Mode;
            if (!_applied || (mode != BindingMode.TwoWay && mode != BindingMode.OneWayToSource))
                return;
            if (!_target.TryGetTarget(out BindableObject target) || _parts.Count == 0)
                return;

            object owner = Resolve(_parts.Count - 1, out bool found);
            if (!found || owner == null)
                return;
            Part last = _parts[_parts.Count - 1];
            PropertyInfo info = FindProperty(owner.GetType(), last);
            if (info == null || !info.CanWrite || info.SetMethod == null || !info.SetMethod.IsPublic)
                return;

            object value = target.GetValue(_property);
            if (_binding.Converter != null)
                value = _binding.Converter.ConvertBack(value, info.PropertyType, _binding.ConverterParameter, CultureInfo.CurrentUICulture);
            if (!TryConvert(ref value, info.PropertyType))
                return;

            if (last.Name == null)
                info.SetValue(owner, value, new[] { IndexArgument(info, last.Index) });
            else
                info.SetValue(owner, value);
        }

        void OnSourceChanged()
        {
            if (!_applied)
                return;
            if (Device.IsInvokeRequiredWhenInitialized)
                Device.BeginInvokeOnMainThread(Reapply);
            else
                Reapply();
        }

        void Reapply()
        {
            if (!_applied)
                return;
            Subscribe();
            BindingMode mode = Mode;
            if (mode == BindingMode.OneWay || mode == BindingMode.TwoWay)
                ApplyToTarget();
        }

        void ApplyToTarget()
        {
            if (!_target.TryGetTarget(out BindableObject target))
                return;

            object value = Resolve(_parts.Count, out bool found);
            if (!found)
            {
                value = _binding.FallbackValue ?? _property.DefaultValue;
            }
            else
            {
                if (_binding.Converter != null)
                    value = _binding.Converter.Convert(value, _property.ReturnType, _binding.ConverterParameter, CultureInfo.CurrentUICulture);
                if (value == null && _binding.TargetNullValue != null)
                    value = _binding.TargetNullValue;
                if (_binding.StringFormat != null && _property.ReturnType == typeof(string))
                    value = string.Format(_binding.StringFormat, value);
            }

            if (!TryConvert(ref value, _property.ReturnType) || !_property.TryConvert(ref value))
                return;
            target.SetValueFromBinding(_property, value);
        }

        // Follows the first `count` parts of the path from the source; found is false when a step is missing.
        object Resolve(int count, out bool found)
        {
            object current = _binding.Source ?? _context;
            found = true;
            for (int i = 0; i < count; i++)
            {
                if (current == null)
                {
                    found = false;
                    return null;
                }
                Part part = _parts[i];
                PropertyInfo info = FindProperty(current.GetType(), part);
                if (part.Name == null && info == null && current is IList list && int.TryParse(part.Index, out int position))
                {
                    if (position < 0 || position >= list.Count)
                    {
                        found = false;
                        return null;
                    }
                    current = list[position];
                    continue;
                }
                if (info == null || info.GetMethod == null || !info.GetMethod.IsPublic)
                {
                    found = false;
                    return null;
                }
                current = part.Name == null ? info.GetValue(current, new[] { IndexArgument(info, part.Index) }) : info.GetValue(current);
            }
            return current;
        }

        void Subscribe()
        {
            Unsubscribe();
            object current = _binding.Source ?? _context;
            foreach (Part part in _parts)
            {
                if (current == null)
                    break;
                if (current is INotifyPropertyChanged notifying)
                    _listeners.Add(new Listener(this, notifying, part));
                PropertyInfo info = FindProperty(current.GetType(), part);
                if (part.Name == null && info == null && current is IList list && int.TryParse(part.Index, out int position))
                    current = position >= 0 && position < list.Count ? list[position] : null;
                else if (info != null && info.GetMethod != null && info.GetMethod.IsPublic)
                    current = part.Name == null ? info.GetValue(current, new[] { IndexArgument(info, part.Index) }) : info.GetValue(current);
                else
                    current = null;
            }
        }

        void Unsubscribe()
        {
            foreach (Listener listener in _listeners)
                listener.Detach();
            _listeners.Clear();
        }

        static PropertyInfo FindProperty(Type type, Part part)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                PropertyInfo info = t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(p => part.Name == null
                        ? p.GetIndexParameters().Length == 1 && (p.GetIndexParameters()[0].ParameterType == typeof(int) || p.GetIndexParameters()[0].ParameterType == typeof(string))
                        : p.Name == part.Name && p.GetIndexParameters().Length == 0);
                if (info != null)
                    return info;
            }
            return null;
        }

        static object IndexArgument(PropertyInfo info, string index)
        {
            Type type = info.GetIndexParameters()[0].ParameterType;
            return type == typeof(int) ? (object)int.Parse(index, CultureInfo.InvariantCulture) : index;
        }

        static bool TryConvert(ref object value, Type type)
        {
            if (value == null)
                return !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
            if (type.IsInstanceOfType(value))
                return true;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            try
            {
                if (target.IsEnum)
                {
                    value = value is string text ? Enum.Parse(target, text) : Enum.ToObject(target, value);
                    return true;
                }
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target))
                {
                    value = System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
                    return true;
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
            {
                return false;
            }
            return BindableProperty.FindImplicitOperator(value.GetType(), target) != null;
        }

        static List<Part> Parse(string path)
        {
            var parts = new List<Part>();
            if (string.IsNullOrWhiteSpace(path) || path.Trim() == Binding.SelfPath)
                return parts;
            foreach (string step in path.Trim().Split('.'))
            {
                string rest = step.Trim();
                int open = rest.IndexOf('[');
                string name = open < 0 ? rest : rest.Substring(0, open);
                if (name.Length > 0)
                    parts.Add(new Part { Name = name });
                while (open >= 0)
                {
                    int close = rest.IndexOf(']', open);
                    parts.Add(new Part { Index = rest.Substring(open + 1, close - open - 1).Trim() });
                    rest = rest.Substring(close + 1);
                    open = rest.IndexOf('[');
                }
            }
            return parts;
        }
    }
}
