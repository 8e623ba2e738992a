// Stand-in for Xamarin.Forms.Device: main-thread calls, timers, the runtime platform and named font sizes, all through
// the platform hook (Device.PlatformServices) that a platform's Forms.Init() installs; before it they throw, as in Xamarin.Forms.
using System;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Device
    {
        public const string iOS = "iOS";
        public const string Android = "Android";
        public const string UWP = "UWP";
        public const string macOS = "macOS";
        public const string GTK = "GTK";
        public const string Tizen = "Tizen";
        public const string WPF = "WPF";

        static IPlatformServices s_platformServices;

        public static IPlatformServices PlatformServices
        {
            get => s_platformServices ?? throw new InvalidOperationException("You MUST call Xamarin.Forms.Init(); prior to using it.");
            set => s_platformServices = value;
        }

        public static string RuntimePlatform => PlatformServices.RuntimePlatform;

        public static bool IsInvokeRequired => PlatformServices.IsInvokeRequired;

        // Bindings update on the main thread once a platform is there; before it they update where the change happens.
        internal static bool IsInvokeRequiredWhenInitialized => s_platformServices != null && s_platformServices.IsInvokeRequired;

        public static void BeginInvokeOnMainThread(Action action)
        {
            PlatformServices.BeginInvokeOnMainThread(action);
        }

        public static Task<T> InvokeOnMainThreadAsync<T>(Func<T> func)
        {
            var completion = new TaskCompletionSource<T>();
            BeginInvokeOnMainThread(() =>
            {
                try
                {
                    completion.SetResult(func());
                }
                catch (Exception ex)
                {
                    completion.SetException(ex);
                }
            });
            return completion.Task;
        }

        public static Task InvokeOnMainThreadAsync(Action action)
        {
            object Run()
            {
                action();
                return null;
            }
            return InvokeOnMainThreadAsync((Func<object>)Run);
        }

        public static Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> funcTask)
        {
            var completion = new TaskCompletionSource<T>();
            BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    completion.SetResult(await funcTask().ConfigureAwait(false));
                }
                catch (Exception ex)
                {
                    completion.SetException(ex);
                }
            });
            return completion.Task;
        }

        public static Task InvokeOnMainThreadAsync(Func<Task> funcTask)
        {
            async Task<object> Run()
            {
                await funcTask().ConfigureAwait(false);
                return null;
            }
            return InvokeOnMainThreadAsync((Func<Task<object>>)Run);
        }

        // Calls callback on the main thread every interval while it returns true.
        public static void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            PlatformServices.StartTimer(interval, callback);
        }

        public static double GetNamedSize(NamedSize size, Element targetElement)
        {
            return GetNamedSize(size, targetElement.GetType());
        }

        public static double GetNamedSize(NamedSize size, Type targetElementType)
        {
            return PlatformServices.GetNamedSize(size, targetElementType);
        }
    }

    public interface IDispatcher
    {
        void BeginInvokeOnMainThread(Action action);
        bool IsInvokeRequired { get; }
    }

    // The dispatcher of every bindable object: Device's main thread.
    internal sealed class DeviceDispatcher : IDispatcher
    {
        public static readonly DeviceDispatcher Instance = new DeviceDispatcher();

        public bool IsInvokeRequired => Device.IsInvokeRequired;

        public void BeginInvokeOnMainThread(Action action) => Device.BeginInvokeOnMainThread(action);
    }

    // The app awaits work it hands to an element's dispatcher (`element.Dispatcher.InvokeAsync(...)`); Xamarin.Forms' IDispatcher
    // has no such member, so these run it on the dispatcher's main thread and complete when it has run.
    public static class DispatcherExtensions
    {
        public static Task InvokeAsync(this IDispatcher dispatcher, Action action)
        {
            var completion = new TaskCompletionSource<object>();
            dispatcher.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    action();
                    completion.SetResult(null);
                }
                catch (Exception ex)
                {
                    completion.SetException(ex);
                }
            });
            return completion.Task;
        }

        public static Task InvokeAsync(this IDispatcher dispatcher, Func<Task> action)
        {
            var completion = new TaskCompletionSource<object>();
            dispatcher.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await action();
                    completion.SetResult(null);
                }
                catch (Exception ex)
                {
                    completion.SetException(ex);
                }
            });
            return completion.Task;
        }
    }
}
