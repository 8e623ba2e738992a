// Stand-in for Plugin.Multilingual.Abstractions.IMultilingual: the culture the app's strings are chosen by.
using System.Globalization;

namespace Plugin.Multilingual.Abstractions
{
    public interface IMultilingual
    {
        CultureInfo CurrentCultureInfo { get; }
    }
}
