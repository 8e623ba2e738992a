// Stand-in for Xamarin.Forms.MessagingCenter: Send delivers at once, on the sending thread, to every live subscriber of that
// message with the same sender and argument types (and, when a subscriber named a source, only from that source).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Xamarin.Forms
{
    public static class MessagingCenter
    {
        sealed class Subscription
        {
            public WeakReference Subscriber;
            public object Source;
            public Action<object, object> Callback;
        }

        static readonly Dictionary<(string Message, Type Sender, Type Args), List<Subscription>> s_subscriptions =
            new Dictionary<(string, Type, Type), List<Subscription>>();

        public static void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class
        {
            if (sender == null)
                throw new ArgumentNullException(nameof(sender));
            Deliver(message, typeof(TSender), typeof(TArgs), sender, args);
        }

        public static void Send<TSender>(TSender sender, string message) where TSender : class
        {
            if (sender == null)
                throw new ArgumentNullException(nameof(sender));
            Deliver(message, typeof(TSender), null, sender, null);
        }

        public static void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> callback, TSender source = null) where TSender : class
        {
            if (callback == null)
                throw new ArgumentNullException(nameof(callback));
            Add(message, typeof(TSender), typeof(TArgs), subscriber, source, (s, a) => callback((TSender)s, (TArgs)a));
        }

        public static void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback, TSender source = null) where TSender : class
        {
            if (callback == null)
                throw new ArgumentNullException(nameof(callback));
            Add(message, typeof(TSender), null, subscriber, source, (s, a) => callback((TSender)s));
        }

        public static void Unsubscribe<TSender, TArgs>(object subscriber, string message) where TSender : class
        {
            Remove(message, typeof(TSender), typeof(TArgs), subscriber);
        }

        public static void Unsubscribe<TSender>(object subscriber, string message) where TSender : class
        {
            Remove(message, typeof(TSender), null, subscriber);
        }

        static void Add(string message, Type senderType, Type argsType, object subscriber, object source, Action<object, object> callback)
        {
            if (subscriber == null)
                throw new ArgumentNullException(nameof(subscriber));
            if (message == null)
                throw new ArgumentNullException(nameof(message));
            lock (s_subscriptions)
            {
                var key = (message, senderType, argsType);
                if (!s_subscriptions.TryGetValue(key, out List<Subscription> list))
                    s_subscriptions[key] = list = new List<Subscription>();
                list.Add(new Subscription { Subscriber = new WeakReference(subscriber), Source = source, Callback = callback });
            }
        }

        static void Remove(string message, Type senderType, Type argsType, object subscriber)
        {
            lock (s_subscriptions)
            {
                if (s_subscriptions.TryGetValue((message, senderType, argsType), out List<Subscription> list))
                    list.RemoveAll(s => !s.Subscriber.IsAlive || ReferenceEquals(s.Subscriber.Target, subscriber));
            }
        }

        static void Deliver(string message, Type senderType, Type argsType, object sender, object args)
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message));
            List<Subscription> targets;
            lock (s_subscriptions)
            {
                if (!s_subscriptions.TryGetValue((message, senderType, argsType), out List<Subscription> list))
                    return;
                list.RemoveAll(s => !s.Subscriber.IsAlive);
                targets = list.ToList();
            }
            foreach (Subscription subscription in targets)
            {
                if (subscription.Subscriber.IsAlive && (subscription.Source == null || ReferenceEquals(subscription.Source, sender)))
                    subscription.Callback(sender, args);
            }
        }
    }
}
