// Stand-in for Xamarin.Forms.Platform.iOS: Forms.Init and the app delegate that loads a Forms application.
using System;
using Foundation;
using UIKit;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        public static void Init()
        {
            IsInitialized = true;
        }
    }
}

namespace Xamarin.Forms.Platform.iOS
{
    public class FormsApplicationDelegate : UIApplicationDelegate
    {
        protected void LoadApplication(Application application)
        {
            if (!Forms.IsInitialized)
                throw new InvalidOperationException("You MUST call Xamarin.Forms.Forms.Init(); prior to using it.");
            Application.Current = application ?? throw new ArgumentNullException(nameof(application));
        }
    }
}
