/*
 * Starts UIKit with the default application class and the delegate class registered as
 * AppDelegate.
 */
using UIKit;
using System.Runtime.CompilerServices;

namespace DrariTec.iOS
{
    public class Application
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Main(string[] args)
        {
            UIApplication.Main(args, null, "AppDelegate");
        }
    }
}
