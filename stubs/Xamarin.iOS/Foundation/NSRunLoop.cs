// Stand-in for Xamarin.iOS Foundation.NSRunLoop, NSThread, NSBundle and NSLocale: the main run loop (the main queue that
// UIApplication.Main runs), whether the caller is on it, the app's folder, and the languages the user prefers (the
// machine's UI culture).
using System;
using System.Globalization;
using System.IO;

namespace Foundation
{
    public class NSRunLoop : NSObject
    {
        public static NSRunLoop Main { get; } = new NSRunLoop();
    }

    public class NSThread : NSObject
    {
        public static bool IsMain => MainQueue.IsMainThread;
    }

    public class NSBundle : NSObject
    {
        public static NSBundle MainBundle { get; } = new NSBundle();

        public string BundlePath => AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
    }

    public class NSLocale : NSObject
    {
        public static string[] PreferredLanguages =>
            CultureInfo.CurrentUICulture.Name.Length == 0 ? new string[0] : new[] { CultureInfo.CurrentUICulture.Name };
    }
}
