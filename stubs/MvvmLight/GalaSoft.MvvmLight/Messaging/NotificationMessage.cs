// Stand-in for GalaSoft.MvvmLight.Messaging.NotificationMessage<T>: a message carrying content and a notification text.
namespace GalaSoft.MvvmLight.Messaging
{
    public class NotificationMessage<T>
    {
        public NotificationMessage(T content, string notification)
        {
            Content = content;
            Notification = notification;
        }

        public T Content { get; }
        public string Notification { get; }
    }
}
