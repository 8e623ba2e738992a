// Stand-in for Xamarin.iOS UIKit views and view controllers: views with their frame, windows, view controllers that
// present others, alerts, and the device's orientation. Nothing is drawn: there is no screen here, and no orientation
// sensor, so the device's orientation is unknown.
using System;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    public class UIView : NSObject
    {
        public CGRect Frame { get; set; }

        public bool ClipsToBounds { get; set; }
    }

    public class UIScrollView : UIView
    {
    }

    public class UIWindow : UIView
    {
        public UIViewController RootViewController { get; set; }

        public void MakeKeyAndVisible()
        {
            UIApplication.SharedApplication.KeyWindow = this;
        }
    }

    public class UIViewController : NSObject
    {
        public UIViewController PresentedViewController { get; private set; }

        public void PresentViewController(UIViewController viewControllerToPresent, bool animated, Action completionHandler)
        {
            PresentedViewController = viewControllerToPresent;
            completionHandler?.Invoke();
        }
    }

    public enum UIAlertControllerStyle
    {
        ActionSheet,
        Alert
    }

    public enum UIAlertActionStyle
    {
        Default,
        Cancel,
        Destructive
    }

    public class UIAlertAction : NSObject
    {
        public static UIAlertAction Create(string title, UIAlertActionStyle style, Action<UIAlertAction> handler)
        {
            return new UIAlertAction();
        }
    }

    public class UIAlertController : UIViewController
    {
        public static UIAlertController Create(string title, string message, UIAlertControllerStyle preferredStyle)
        {
            return new UIAlertController();
        }

        public void AddAction(UIAlertAction action)
        {
        }
    }

    public enum UIDeviceOrientation
    {
        Unknown,
        Portrait,
        PortraitUpsideDown,
        LandscapeLeft,
        LandscapeRight
    }

    public class UIDevice : NSObject
    {
        public static UIDevice CurrentDevice { get; } = new UIDevice();

        public UIDeviceOrientation Orientation => UIDeviceOrientation.Unknown;
    }
}
