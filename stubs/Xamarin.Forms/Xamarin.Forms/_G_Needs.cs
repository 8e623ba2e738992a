// Stand-in for Xamarin.Forms' BindableObject, BindableProperty, BindingMode, View, DataTemplate and Thickness: the minimal
// base types group G's SfListView (Syncfusion.ListView.XForms) builds on, written before group F1's object model landed;
// the coordinator reconciles them with F1's (F1's replace these).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Xamarin.Forms
{
    public enum BindingMode
    {
        Default,
        TwoWay,
        OneWay,
        OneWayToSource,
        OneTime
    }

    public sealed class BindableProperty
    {
        public delegate void BindingPropertyChangedDelegate(BindableObject bindable, object oldValue, object newValue);

        BindableProperty(string propertyName, Type returnType, Type declaringType, object defaultValue, BindingMode defaultBindingMode, BindingPropertyChangedDelegate propertyChanged)
        {
            PropertyName = propertyName;
            ReturnType = returnType;
            DeclaringType = declaringType;
            DefaultValue = defaultValue;
            DefaultBindingMode = defaultBindingMode;
            PropertyChanged = propertyChanged;
        }

        public string PropertyName { get; }

        public Type ReturnType { get; }

        public Type DeclaringType { get; }

        public object DefaultValue { get; }

        public BindingMode DefaultBindingMode { get; }

        internal BindingPropertyChangedDelegate PropertyChanged { get; }

        public static BindableProperty Create(string propertyName, Type returnType, Type declaringType, object defaultValue = null,
            BindingMode defaultBindingMode = BindingMode.OneWay, BindingPropertyChangedDelegate propertyChanged = null)
        {
            return new BindableProperty(propertyName, returnType, declaringType, defaultValue, defaultBindingMode, propertyChanged);
        }
    }

    public abstract class BindableObject : INotifyPropertyChanged
    {
        readonly Dictionary<BindableProperty, object> _values = new Dictionary<BindableProperty, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        public object GetValue(BindableProperty property)
        {
            return _values.TryGetValue(property, out var value) ? value : property.DefaultValue;
        }

        public void SetValue(BindableProperty property, object value)
        {
            var oldValue = GetValue(property);
            if (Equals(oldValue, value))
                return;
            _values[property] = value;
            property.PropertyChanged?.Invoke(this, oldValue, value);
            OnPropertyChanged(property.PropertyName);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class View : BindableObject
    {
    }

    public class DataTemplate
    {
    }

    public struct Thickness
    {
        public Thickness(double uniformSize) : this(uniformSize, uniformSize, uniformSize, uniformSize)
        {
        }

        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; set; }

        public double Top { get; set; }

        public double Right { get; set; }

        public double Bottom { get; set; }
    }
}
