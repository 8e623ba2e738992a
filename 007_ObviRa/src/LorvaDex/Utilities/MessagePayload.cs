using System.Collections.Generic;
using System.Linq;
using BrireTo.SDK.LorvaDex.Core;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>What a message sent through the messenger carries.</summary>
    public class MessagePayload
    {
        public MessagePayload(object payload)
        {
            Payload = payload;
        }

        public object Payload { get; }

        /// <summary>The meters' rows the payload carries, when it carries a multi-select.</summary>
        public IEnumerable<MoreInfoMessage> Messages => Payload as IEnumerable<MoreInfoMessage> ?? Enumerable.Empty<MoreInfoMessage>();

        /// <summary>The event of the first checked row.</summary>
        public MultiSelectEvent Event => Messages.FirstOrDefault(m => m.isChecked)?.Message ?? MultiSelectEvent.None;

        /// <summary>What the message asks its recipient to do.</summary>
        public string Message { get; set; }

        /// <summary>The notification the message carries (e.g. that a meter was deselected).</summary>
        public string NotificationMessage { get; set; }

        /// <summary>What the recipient needs to act on the message.</summary>
        public object Details { get; set; }
    }
}
