// Stand-in for Xamarin.iOS Foundation.NSObject: base of the app delegate; posts work to the main thread's queue.
// It holds no native object, so disposing it frees nothing. NSCoder and NSDictionary (values by key; the launch options
// UIApplication.Main hands over hold none) beside it.
using System;
using System.Collections.Generic;

namespace Foundation
{
    public class NSObject : IDisposable
    {
        public void Dispose()
        {
        }

        public void BeginInvokeOnMainThread(Action action)
        {
            MainQueue.Post(action);
        }

        public void InvokeOnMainThread(Action action)
        {
            MainQueue.Send(action);
        }
    }

    public class NSCoder : NSObject
    {
    }

    public class NSDictionary : NSObject
    {
        readonly Dictionary<string, NSObject> values = new Dictionary<string, NSObject>();

        public NSObject this[NSString key] => values.TryGetValue(key.ToString(), out var value) ? value : null;
    }
}
