// Stand-in for Xamarin.Forms.BindableProperty: a property that BindableObject stores, with its default value,
// default binding mode and the validate/coerce/changing/changed callbacks, and the conversion SetValue applies.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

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
        public delegate void BindingPropertyChangingDelegate(BindableObject bindable, object oldValue, object newValue);
        public delegate bool ValidateValueDelegate(BindableObject bindable, object value);
        public delegate object CoerceValueDelegate(BindableObject bindable, object value);
        public delegate object CreateDefaultValueDelegate(BindableObject bindable);

        BindableProperty(string propertyName, Type returnType, Type declaringType, object defaultValue, BindingMode defaultBindingMode,
            ValidateValueDelegate validateValue, BindingPropertyChangedDelegate propertyChanged, BindingPropertyChangingDelegate propertyChanging,
            CoerceValueDelegate coerceValue, bool isReadOnly, CreateDefaultValueDelegate defaultValueCreator)
        {
            if (propertyName == null)
                throw new ArgumentNullException(nameof(propertyName));
            if (returnType == null)
                throw new ArgumentNullException(nameof(returnType));
            if (defaultBindingMode == BindingMode.Default)
                defaultBindingMode = BindingMode.OneWay;
            if (defaultValue == null && returnType.IsValueType && Nullable.GetUnderlyingType(returnType) == null)
                defaultValue = Activator.CreateInstance(returnType);

            PropertyName = propertyName;
            ReturnType = returnType;
            DeclaringType = declaringType;
            DefaultValue = defaultValue;
            DefaultBindingMode = defaultBindingMode;
            ValidateValue = validateValue;
            PropertyChanged = propertyChanged;
            PropertyChanging = propertyChanging;
            CoerceValue = coerceValue;
            IsReadOnly = isReadOnly;
            DefaultValueCreator = defaultValueCreator;
        }

        public string PropertyName { get; }
        public Type ReturnType { get; }
        public Type DeclaringType { get; }
        public object DefaultValue { get; }
        public BindingMode DefaultBindingMode { get; }
        public bool IsReadOnly { get; }

        internal ValidateValueDelegate ValidateValue { get; }
        internal BindingPropertyChangedDelegate PropertyChanged { get; }
        internal BindingPropertyChangingDelegate PropertyChanging { get; }
        internal CoerceValueDelegate CoerceValue { get; }
        internal CreateDefaultValueDelegate DefaultValueCreator { get; }

        public static BindableProperty Create(string propertyName, Type returnType, Type declaringType, object defaultValue = null,
            BindingMode defaultBindingMode = BindingMode.OneWay, ValidateValueDelegate validateValue = null,
            BindingPropertyChangedDelegate propertyChanged = null, BindingPropertyChangingDelegate propertyChanging = null,
            CoerceValueDelegate coerceValue = null, CreateDefaultValueDelegate defaultValueCreator = null)
        {
            return new BindableProperty(propertyName, returnType, declaringType, defaultValue, defaultBindingMode, validateValue,
                propertyChanged, propertyChanging, coerceValue, false, defaultValueCreator);
        }

        public static BindableProperty CreateAttached(string propertyName, Type returnType, Type declaringType, object defaultValue,
            BindingMode defaultBindingMode = BindingMode.OneWay, ValidateValueDelegate validateValue = null,
            BindingPropertyChangedDelegate propertyChanged = null, BindingPropertyChangingDelegate propertyChanging = null,
            CoerceValueDelegate coerceValue = null, CreateDefaultValueDelegate defaultValueCreator = null)
        {
            return new BindableProperty(propertyName, returnType, declaringType, defaultValue, defaultBindingMode, validateValue,
                propertyChanged, propertyChanging, coerceValue, false, defaultValueCreator);
        }

        public static BindablePropertyKey CreateReadOnly(string propertyName, Type returnType, Type declaringType, object defaultValue,
            BindingMode defaultBindingMode = BindingMode.OneWayToSource, ValidateValueDelegate validateValue = null,
            BindingPropertyChangedDelegate propertyChanged = null, BindingPropertyChangingDelegate propertyChanging = null,
            CoerceValueDelegate coerceValue = null, CreateDefaultValueDelegate defaultValueCreator = null)
        {
            return new BindablePropertyKey(new BindableProperty(propertyName, returnType, declaringType, defaultValue, defaultBindingMode,
                validateValue, propertyChanged, propertyChanging, coerceValue, true, defaultValueCreator));
        }

        // The conversions SetValue makes: assignable values as they are, implicit operators, and numeric/enum widening.
        internal bool TryConvert(ref object value)
        {
            Type returnType = Nullable.GetUnderlyingType(ReturnType) ?? ReturnType;
            if (value == null)
                return !ReturnType.IsValueType || Nullable.GetUnderlyingType(ReturnType) != null;

            Type valueType = value.GetType();
            if (returnType.IsAssignableFrom(valueType))
                return true;

            MethodInfo cast = FindImplicitOperator(valueType, returnType);
            if (cast != null)
            {
                value = cast.Invoke(null, new[] { value });
                return true;
            }

            if (returnType.IsEnum && valueType.IsPrimitive && valueType != typeof(bool))
            {
                value = Enum.ToObject(returnType, value);
                return true;
            }

            if (returnType.IsPrimitive && valueType.IsPrimitive && returnType != typeof(bool) && valueType != typeof(bool))
            {
                value = Convert.ChangeType(value, returnType, CultureInfo.InvariantCulture);
                return true;
            }

            return false;
        }

        internal static MethodInfo FindImplicitOperator(Type from, Type to)
        {
            return to.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .Concat(from.GetMethods(BindingFlags.Public | BindingFlags.Static))
                .FirstOrDefault(m => m.Name == "op_Implicit" && m.ReturnType == to
                    && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsAssignableFrom(from));
        }

        public override string ToString() => PropertyName;
    }

    public sealed class BindablePropertyKey
    {
        internal BindablePropertyKey(BindableProperty property)
        {
            BindableProperty = property;
        }

        public BindableProperty BindableProperty { get; }
    }
}
