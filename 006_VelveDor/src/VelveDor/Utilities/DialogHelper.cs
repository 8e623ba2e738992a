using System;
using System.Reactive.Linq;
using ReactiveUI;
using Splat;

namespace BrireTo.SDK.VelveDor.Utilities
{
    /// <summary>The progress dialog of a long meter operation, such as writing a file to a meter's SD2 flash.</summary>
    public static class DialogHelper
    {
        /// <summary>The progress dialog open now; null when none is.</summary>
        public static ProgressDialogViewModel ViewModelForDialog { get; private set; }

        /// <summary>Opens the progress dialog of a write to a meter's SD2 flash, on the main thread, and hands it on.</summary>
        public static IObservable<ProgressDialogViewModel> ShowSd2Flash() =>
            Observable.Start(() => ViewModelForDialog = new ProgressDialogViewModel(), RxApp.MainThreadScheduler);

        public static void UpdateProgress(string message)
        {
            if (ViewModelForDialog != null)
                ViewModelForDialog.Message = message;
        }

        /// <summary>Shows how far the operation is, in percent; -1 when that is not known.</summary>
        public static void UpdateProgressPercent(int percent)
        {
            if (ViewModelForDialog != null)
                ViewModelForDialog.Percent = percent;
        }

        /// <summary>Runs the action on each value on the main thread; an error is logged, not thrown.</summary>
        public static IDisposable SafeSchedule<T>(this IObservable<T> source, Action<T> action) =>
            source.ObserveOn(RxApp.MainThreadScheduler).Subscribe(action, ex => LogHost.Default.Error(ex, "Progress dialog failed"));
    }

    public class ProgressDialogViewModel : ReactiveObject
    {
        string _message;
        int _percent;
        bool _isCancelEnabled = true;

        public string Message { get => _message; set => this.RaiseAndSetIfChanged(ref _message, value); }
        public int Percent { get => _percent; set => this.RaiseAndSetIfChanged(ref _percent, value); }
        public bool IsCancelEnabled { get => _isCancelEnabled; set => this.RaiseAndSetIfChanged(ref _isCancelEnabled, value); }

        /// <summary>An operation that cannot be stopped part way takes away the dialog's Cancel button.</summary>
        public void DisableCancelButton() => IsCancelEnabled = false;
    }
}
