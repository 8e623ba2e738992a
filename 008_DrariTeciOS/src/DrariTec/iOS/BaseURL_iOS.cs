/*
 * Gives shared code the file-system path of the app's main bundle as its base location; the
 * constructor does nothing.
 */
using DrariTec.Utilities;
using Foundation;
using UIKit;
using System.Runtime.CompilerServices;

namespace DrariTec.iOS
{
    internal class BaseURL_iOS : IBaseURL
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BaseURL_iOS()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Get()
        {
            return NSBundle.MainBundle.BundlePath;
        }
    }
}
