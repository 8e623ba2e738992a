// Stand-in for Xamarin.iOS Foundation.NSObject: base of the app delegate; posts work to the main thread's queue.
using System;

namespace Foundation
{
    public class NSObject
    {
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
    }
}
