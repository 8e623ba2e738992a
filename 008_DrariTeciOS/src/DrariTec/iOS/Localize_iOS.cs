using System.Runtime.CompilerServices;
using DrariTec.Services;
using Foundation;

namespace DrariTec.iOS
{
    public class LocalizeiOS : ILocalize
    {
        //the first of the languages the user prefers, as iOS names it (en-US, de-DE ...)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetCurrent()
        {
            return NSLocale.PreferredLanguages.Length > 0 ? NSLocale.PreferredLanguages[0] : "en";
        }
    }
}
