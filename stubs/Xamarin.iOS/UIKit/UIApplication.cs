// Stand-in for Xamarin.iOS UIKit.UIApplication: starts the registered app delegate and runs the main queue; the
// application made is the shared one, and its key window the one made key and visible.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    public class UIApplication : NSObject
    {
        public static UIApplication SharedApplication { get; private set; }

        public UIApplication()
        {
            SharedApplication = this;
        }

        // Creates the class registered under delegateClassName, calls its FinishedLaunching,
        // then runs queued main-thread work until the process is interrupted (SIGINT or SIGTERM).
        public static void Main(string[] args, string principalClassName, string delegateClassName)
        {
            var type = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .FirstOrDefault(t => typeof(UIApplicationDelegate).IsAssignableFrom(t) && t.GetCustomAttribute<RegisterAttribute>()?.Name == delegateClassName);
            if (type == null)
                throw new InvalidOperationException($"No application delegate is registered as '{delegateClassName}'.");

            using (var stop = new CancellationTokenSource())
            using (PosixSignalRegistration.Create(PosixSignal.SIGINT, c => { c.Cancel = true; stop.Cancel(); }))
            using (PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; stop.Cancel(); }))
            {
                var app = new UIApplication();
                SharedApplication = app;
                ((UIApplicationDelegate)Activator.CreateInstance(type)).FinishedLaunching(app, new NSDictionary());
                MainQueue.Run(stop.Token);
            }
        }

        // The window made key and visible, and the status bar's place on it: there is no screen here, so the status bar
        // takes no room.
        public UIWindow KeyWindow { get; internal set; }

        public CGRect StatusBarFrame { get; }

        // Hands the URL to the app that opens it; no app here opens URLs, so it answers that none did.
        public bool OpenUrl(NSUrl url)
        {
            return false;
        }
    }

    public class UIApplicationDelegate : NSObject
    {
        public virtual bool FinishedLaunching(UIApplication application, NSDictionary launchOptions)
        {
            return true;
        }

        public virtual void WillEncodeRestorableState(UIApplication application, NSCoder coder)
        {
        }
    }
}
