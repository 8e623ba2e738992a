// Stand-in for Xamarin.iOS UIKit.UIApplication: starts the registered app delegate and runs the main queue.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Foundation;

namespace UIKit
{
    public class UIApplication : NSObject
    {
        public static UIApplication SharedApplication { get; private set; }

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
