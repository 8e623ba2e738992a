/*
 * Four SubscribeAsync overloads run async handlers for observable events on the thread pool, and
 * each returns a CompositeDisposable holding its one subscription. The first two materialize the
 * stream so that errors and completion arrive as ordinary notifications; the last two pass each
 * element to the handler.
 */
using System;
using System.Threading.Tasks;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Disposables;

namespace BrireTo.SDK.LorvaDex.Extension
{
    public static class ObservableExtensions
    {
        public static IDisposable SubscribeAsync<T>(this IObservable<T> observable, Func<Task> onNextAsync, Action<Exception> onErrorSync, Func<Task> onCompletedAsync)
        {
            var disposable = new CompositeDisposable();
            disposable.Add(observable.Materialize().Subscribe(notification =>
            {
                // If we have an OnNext notification, execute the onNextAsync method
                if (notification.Kind == NotificationKind.OnNext)
                {
                    // Each OnNext starts onNextAsync on its own task without waiting, so runs can
                    // overlap, and their exceptions end up in a materialized inner subscription
                    // that ignores them.
                    Observable.FromAsync(() => Task.Run(onNextAsync)).Materialize().Subscribe();
                }
                // If we have an exception, pass it to the onError method
                if (notification.Kind == NotificationKind.OnError)
                {
                    onErrorSync(notification.Exception);
                }
                // If we have an OnComplete notification, execute the onCompletedAsync method
                if (notification.Kind == NotificationKind.OnCompleted)
                {
                    Observable.FromAsync(() => Task.Run(onCompletedAsync)).Materialize().Subscribe();
                }
            }));

            return disposable;
        }

        public static IDisposable SubscribeAsync<T>(this IObservable<T> observable, Func<Task> onNextAsync)
        {
            var disposable = new CompositeDisposable();
            // Only OnNext notifications pass the filter, so the source's error and completion are
            // dropped; SelectMany merges the handler runs, which may overlap.
            disposable.Add(observable.Materialize().Where(n => n.Kind == NotificationKind.OnNext).SelectMany(_ => Observable.FromAsync(() => Task.Run(onNextAsync)).Materialize()).Subscribe());

            return disposable;
        }

        public static IDisposable SubscribeAsync<T>(this IObservable<T> observable, Func<T, Task> onNext, Action<Exception> onError, Action onCompleted)
        {
            var disposable = new CompositeDisposable();
            // Because FromAsync runs inside SelectMany, a failing handler ends the subscription
            // through onError.
            disposable.Add(observable.SelectMany(e => Observable.FromAsync(() => Task.Run(() => onNext(e)))).Subscribe(_ => { }, onError, onCompleted));
            return disposable;
        }

        public static IDisposable SubscribeAsync<T>(this IObservable<T> observable, Func<T, Task> onNext)
        {
            var disposable = new CompositeDisposable();
            // The async lambda becomes an async void action, so an exception thrown by onNext does
            // not reach any error handler of this subscription.
            disposable.Add(observable.Subscribe(async e => { await Task.Run(() => onNext(e)); }));
            return disposable;
        }
    }
}
