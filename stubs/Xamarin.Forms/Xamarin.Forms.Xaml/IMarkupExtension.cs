// Stand-in for Xamarin.Forms.Xaml.IMarkupExtension and IMarkupExtension<T>: what a {Extension ...} in XAML provides.
using System;

namespace Xamarin.Forms.Xaml
{
    public interface IMarkupExtension
    {
        object ProvideValue(IServiceProvider serviceProvider);
    }

    public interface IMarkupExtension<out T> : IMarkupExtension
    {
        new T ProvideValue(IServiceProvider serviceProvider);
    }
}
