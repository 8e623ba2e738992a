// Stand-in for Xamarin.Forms.Platform.iOS.FormsApplicationDelegate: the app delegate base that loads the Forms application:
// LoadApplication makes it Application.Current, starts it (OnStart) and shows its MainPage once the main queue runs;
// FinishedLaunching makes the window that shows it (its root view controller) key and visible.
using System;
using Foundation;
using UIKit;

namespace Xamarin.Forms.Platform.iOS
{
    public class FormsApplicationDelegate : UIApplicationDelegate
    {
        protected void LoadApplication(Application application)
        {
            if (application == null)
                throw new ArgumentNullException(nameof(application));
            Application.Current = application;
            application.SendStart();
            MainQueue.Post(() => application.MainPage?.SendAppearing());
        }

        public override bool FinishedLaunching(UIApplication application, NSDictionary launchOptions)
        {
            new UIWindow { RootViewController = new UIViewController() }.MakeKeyAndVisible();
            return true;
        }
    }
}
