// Stand-in for Xamarin.Forms.Platform.iOS: Forms.Init (nothing to set up without a device) and the app delegate base.
using UIKit;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static void Init()
        {
        }
    }
}

namespace Xamarin.Forms.Platform.iOS
{
    public class FormsApplicationDelegate : UIApplicationDelegate
    {
    }
}
