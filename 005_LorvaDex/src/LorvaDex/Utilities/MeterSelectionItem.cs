using BrireTo.SDK.LorvaDex.Core;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>A meter chosen in a settings list.</summary>
    public class MeterSelectionItem
    {
        public MeterSelectionItem()
        {
        }

        public MeterSelectionItem(KnownMeterEntry entry)
        {
            Entry = entry;
        }

        public KnownMeterEntry Entry { get; }
    }
}
