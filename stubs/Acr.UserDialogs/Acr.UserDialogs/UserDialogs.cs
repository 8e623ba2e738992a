// Stand-in for Acr.UserDialogs.UserDialogs and IUserDialogs: no screen here, so a toast is written to the app's log
// and is closed at once.
using System;
using BrireTo.SDK.LorvaDex.Logging;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        IDisposable Toast(string title, TimeSpan? dismissTimer = null);
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; } = new UserDialogsImpl();
    }

    sealed class UserDialogsImpl : IUserDialogs
    {
        public IDisposable Toast(string title, TimeSpan? dismissTimer = null)
        {
            Log.WriteLine("Toast: " + title);
            return new ClosedToast();
        }

        sealed class ClosedToast : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }
}
