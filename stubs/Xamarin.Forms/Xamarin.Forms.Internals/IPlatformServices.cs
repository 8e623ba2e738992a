// Stand-in for Xamarin.Forms.Internals.IPlatformServices: what a platform gives Device (its Forms.Init installs it).
using System;

namespace Xamarin.Forms.Internals
{
    public interface IPlatformServices
    {
        string RuntimePlatform { get; }
        bool IsInvokeRequired { get; }
        void BeginInvokeOnMainThread(Action action);
        void StartTimer(TimeSpan interval, Func<bool> callback);
        double GetNamedSize(NamedSize size, Type targetElementType);
    }
}
