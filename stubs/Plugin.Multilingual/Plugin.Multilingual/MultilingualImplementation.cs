// Stand-in for Plugin.Multilingual's platform implementation: the current UI culture of this process; where no language
// is set (the invariant culture), English, as the plugin falls back to when the device's language is not known.
using System.Globalization;
using Plugin.Multilingual.Abstractions;

namespace Plugin.Multilingual
{
    sealed class MultilingualImplementation : IMultilingual
    {
        public CultureInfo CurrentCultureInfo
        {
            get
            {
                var culture = CultureInfo.CurrentUICulture;
                return culture.Name.Length == 0 ? new CultureInfo("en") : culture;
            }
        }
    }
}
