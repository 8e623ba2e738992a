// Stand-in for Plugin.Messaging.CrossMessaging: the messaging of this machine.
namespace Plugin.Messaging
{
    public static class CrossMessaging
    {
        static readonly IMessaging _current = new MessagingImplementation();

        public static IMessaging Current => _current;
    }

    public interface IMessaging
    {
        IEmailTask EmailMessenger { get; }
    }

    sealed class MessagingImplementation : IMessaging
    {
        public IEmailTask EmailMessenger { get; } = new EmailTask();
    }
}
