// Stand-in for Xamarin.Forms.Xaml's markup extensions: {StaticResource Key}, {x:Static Type.Member}, {x:Null}, {x:Type Type},
// {x:Reference Name}. {Binding ...} is built by the loader as a Xamarin.Forms.Binding.
using System;
using System.Reflection;

namespace Xamarin.Forms.Xaml
{
    public sealed class StaticResourceExtension : IMarkupExtension
    {
        public StaticResourceExtension()
        {
        }

        public StaticResourceExtension(string key)
        {
            Key = key;
        }

        public string Key { get; set; }

        // The element's resources up the chain of the objects being built, then the application's.
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Key == null)
                throw new XamlParseException("StaticResource: you must specify a key");
            if (serviceProvider?.GetService(typeof(IProvideParentValues)) is IProvideParentValues parents)
                foreach (object parent in parents.ParentObjects)
                    if (XamlLoader.TryGetResource(parent, Key, out object value))
                        return value;
            if (Application.Current != null && XamlLoader.TryGetResource(Application.Current, Key, out object appValue))
                return appValue;
            throw new XamlParseException("StaticResource not found for key " + Key);
        }
    }

    public sealed class StaticExtension : IMarkupExtension
    {
        public StaticExtension()
        {
        }

        public StaticExtension(string member)
        {
            Member = member;
        }

        public string Member { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            int dot = Member == null ? -1 : Member.LastIndexOf('.');
            if (dot < 1)
                throw new XamlParseException("x:Static: syntax is Type.Member, not " + Member);
            var resolver = (IXamlTypeResolver)serviceProvider.GetService(typeof(IXamlTypeResolver));
            Type type = resolver.Resolve(Member.Substring(0, dot), serviceProvider);
            string name = Member.Substring(dot + 1);
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;
            FieldInfo field = type.GetField(name, flags);
            if (field != null)
                return field.GetValue(null);
            PropertyInfo property = type.GetProperty(name, flags);
            if (property != null)
                return property.GetValue(null);
            throw new XamlParseException("x:Static: no static member " + name + " in " + type.FullName);
        }
    }

    public sealed class NullExtension : IMarkupExtension
    {
        public object ProvideValue(IServiceProvider serviceProvider) => null;
    }

    public sealed class TypeExtension : IMarkupExtension<Type>
    {
        public TypeExtension()
        {
        }

        public TypeExtension(string typeName)
        {
            TypeName = typeName;
        }

        public string TypeName { get; set; }

        public Type ProvideValue(IServiceProvider serviceProvider)
        {
            if (string.IsNullOrEmpty(TypeName))
                throw new XamlParseException("x:Type: TypeName isn't set");
            var resolver = (IXamlTypeResolver)serviceProvider.GetService(typeof(IXamlTypeResolver));
            return resolver.Resolve(TypeName, serviceProvider);
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }

    public sealed class ReferenceExtension : IMarkupExtension
    {
        public ReferenceExtension()
        {
        }

        public ReferenceExtension(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            var names = serviceProvider?.GetService(typeof(IReferenceProvider)) as IReferenceProvider;
            return names?.FindByName(Name) ?? throw new XamlParseException("x:Reference: no element named " + Name);
        }
    }
}
