// Stand-in for GalaSoft.MvvmLight.Messaging: a messenger that delivers each message to the recipients
// registered for its type (and token, when one is given).
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalaSoft.MvvmLight.Messaging
{
    public interface IMessenger
    {
        void Register<TMessage>(object recipient, Action<TMessage> action);
        void Register<TMessage>(object recipient, object token, Action<TMessage> action);
        void Send<TMessage>(TMessage message);
        void Send<TMessage>(TMessage message, object token);
        void Unregister(object recipient);
        void Unregister<TMessage>(object recipient);
    }

    public class Messenger : IMessenger
    {
        static readonly object creationLock = new object();
        static IMessenger defaultInstance;

        readonly object gate = new object();
        readonly List<(WeakReference Recipient, Type MessageType, object Token, Delegate Action)> registrations
            = new List<(WeakReference, Type, object, Delegate)>();

        public static IMessenger Default
        {
            get
            {
                lock (creationLock)
                    return defaultInstance ?? (defaultInstance = new Messenger());
            }
        }

        public void Register<TMessage>(object recipient, Action<TMessage> action)
        {
            Register(recipient, null, action);
        }

        public void Register<TMessage>(object recipient, object token, Action<TMessage> action)
        {
            lock (gate)
                registrations.Add((new WeakReference(recipient), typeof(TMessage), token, action));
        }

        public void Send<TMessage>(TMessage message)
        {
            Send(message, null);
        }

        public void Send<TMessage>(TMessage message, object token)
        {
            List<Action<TMessage>> targets;
            lock (gate)
            {
                registrations.RemoveAll(r => !r.Recipient.IsAlive);
                targets = registrations
                    .Where(r => r.MessageType == typeof(TMessage) && Equals(r.Token, token))
                    .Select(r => (Action<TMessage>)r.Action)
                    .ToList();
            }
            foreach (var action in targets)
                action(message);
        }

        public void Unregister(object recipient)
        {
            lock (gate)
                registrations.RemoveAll(r => ReferenceEquals(r.Recipient.Target, recipient));
        }

        public void Unregister<TMessage>(object recipient)
        {
            lock (gate)
                registrations.RemoveAll(r => r.MessageType == typeof(TMessage) && ReferenceEquals(r.Recipient.Target, recipient));
        }
    }
}
