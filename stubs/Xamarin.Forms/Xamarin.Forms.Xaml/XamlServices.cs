// Stand-in for the services Xamarin.Forms' XAML loader hands to IMarkupExtension.ProvideValue:
// IProvideValueTarget, IProvideParentValues, IRootObjectProvider, IXamlTypeResolver, IReferenceProvider.
using System;
using System.Collections.Generic;

namespace Xamarin.Forms.Xaml
{
    public interface IProvideValueTarget
    {
        object TargetObject { get; }

        object TargetProperty { get; }
    }

    public interface IProvideParentValues : IProvideValueTarget
    {
        IEnumerable<object> ParentObjects { get; }
    }

    public interface IRootObjectProvider
    {
        object RootObject { get; }
    }

    public interface IXamlTypeResolver
    {
        Type Resolve(string qualifiedTypeName, IServiceProvider serviceProvider = null);

        bool TryResolve(string qualifiedTypeName, out Type type);
    }

    public interface IReferenceProvider
    {
        object FindByName(string name);
    }
}
