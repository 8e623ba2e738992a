// Stand-in for Xamarin.Forms.Forms (Xamarin.Forms.Platform.iOS): Init installs the iOS platform hook for Device —
// main-thread calls posted to the main queue that UIApplication.Main runs, timers firing on that queue, iOS font sizes.
using System;
using System.Threading;
using Foundation;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static void Init()
        {
            Device.PlatformServices = new Platform.iOS.IOSPlatformServices();
        }
    }
}

namespace Xamarin.Forms.Platform.iOS
{
    internal sealed class IOSPlatformServices : IPlatformServices
    {
        public string RuntimePlatform => Device.iOS;

        public bool IsInvokeRequired => !MainQueue.IsMainThread;

        public void BeginInvokeOnMainThread(Action action)
        {
            MainQueue.Post(action);
        }

        // Like an NSTimer on the main run loop: each tick runs on the main queue; the next is armed only when the callback
        // has returned true.
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(state => MainQueue.Post(() =>
            {
                if (callback())
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                else
                    timer.Dispose();
            }));
            timer.Change(interval, Timeout.InfiniteTimeSpan);
        }

        // The sizes iOS gives the named font sizes (a button's default is smaller than a label's).
        public double GetNamedSize(NamedSize size, Type targetElementType)
        {
            switch (size)
            {
                case NamedSize.Default:
                    return typeof(Button).IsAssignableFrom(targetElementType) ? 15 : 17;
                case NamedSize.Micro:
                case NamedSize.Caption:
                    return 12;
                case NamedSize.Small:
                    return 14;
                case NamedSize.Medium:
                case NamedSize.Body:
                case NamedSize.Header:
                    return 17;
                case NamedSize.Large:
                case NamedSize.Subtitle:
                    return 22;
                case NamedSize.Title:
                    return 28;
                default:
                    throw new ArgumentOutOfRangeException(nameof(size));
            }
        }
    }
}
