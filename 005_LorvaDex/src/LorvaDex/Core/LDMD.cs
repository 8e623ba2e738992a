using System;
using System.Reactive.Concurrency;
using ReactiveUI;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>The app's main-thread dispatcher.</summary>
    public class LDMD
    {
        public static LDMD App { get; } = new LDMD();

        public void RunOnMainThread(Action action) => RxApp.MainThreadScheduler.Schedule(action);
    }
}
