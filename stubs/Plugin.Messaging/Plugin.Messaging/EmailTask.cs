// Stand-in for Plugin.Messaging's mail composer: it takes each message handed to it and keeps it, in Messages;
// nothing is sent from this machine.
using System.Collections.Generic;

namespace Plugin.Messaging
{
    public interface IEmailTask
    {
        bool CanSendEmail { get; }

        void SendEmail(IEmailMessage email);
    }

    public sealed class EmailTask : IEmailTask
    {
        readonly List<IEmailMessage> _messages = new List<IEmailMessage>();

        public bool CanSendEmail => true;

        public IReadOnlyList<IEmailMessage> Messages
        {
            get
            {
                lock (_messages)
                    return _messages.ToArray();
            }
        }

        public void SendEmail(IEmailMessage email)
        {
            lock (_messages)
                _messages.Add(email);
        }
    }
}
