// Stand-in for Plugin.Messaging's IEmailMessage, EmailMessage and EmailMessageBuilder: a mail's recipients, subject
// and body.
using System.Collections.Generic;

namespace Plugin.Messaging
{
    public interface IEmailMessage
    {
        List<string> Recipients { get; }

        string Subject { get; }

        string Message { get; }
    }

    public class EmailMessage : IEmailMessage
    {
        public List<string> Recipients { get; } = new List<string>();

        public string Subject { get; set; }

        public string Message { get; set; }
    }

    public class EmailMessageBuilder
    {
        readonly EmailMessage _email = new EmailMessage();

        public EmailMessageBuilder To(string to)
        {
            _email.Recipients.Add(to);
            return this;
        }

        public EmailMessageBuilder Subject(string subject)
        {
            _email.Subject = subject;
            return this;
        }

        public EmailMessageBuilder Body(string body)
        {
            _email.Message = body;
            return this;
        }

        public IEmailMessage Build() => _email;
    }
}
