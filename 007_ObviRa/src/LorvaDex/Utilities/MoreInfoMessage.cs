using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>A meter's row of a multi-select: whether it is checked, the event it tells of, and the meter.</summary>
    public class MoreInfoMessage
    {
        public bool isChecked { get; set; }

        public MultiSelectEvent Message { get; set; }

        public MeterType MeterType { get; set; }

        public string SerialNumber { get; set; }
    }
}
