using System;
using GalaSoft.MvvmLight.Messaging;
using BrireTo.SDK.LorvaDex.Utilities;

namespace DrariTec
{
    /// <summary>
    /// The app's message channels between its pages and views: each delivers the payloads sent on it to the recipients
    /// registered on it.
    /// </summary>
    public static class Messengers
    {
        /// <summary>A table view cell was attached to (or detached from) a meter.</summary>
        public static readonly PayloadMessenger MessagerAtachTableViewCell = new PayloadMessenger();

        /// <summary>The text of the meters' list header is being edited.</summary>
        public static readonly PayloadMessenger MessagerSelectHeaderTextForEdit = new PayloadMessenger();

        /// <summary>The edit of the meters' list header ended.</summary>
        public static readonly PayloadMessenger MessagerEndHeaderTextForEdit = new PayloadMessenger();

        /// <summary>The titles of the log configuration tabs changed.</summary>
        public static readonly PayloadMessenger RefreshLogConfigurationTabs = new PayloadMessenger();
    }

    /// <summary>
    /// One message channel of the app: a messenger of its own for message payloads.
    /// </summary>
    public class PayloadMessenger
    {
        readonly Messenger _messenger = new Messenger();

        public void Register(object recipient, Action<MessagePayload> action)
        {
            _messenger.Register(recipient, action);
        }
    }
}
