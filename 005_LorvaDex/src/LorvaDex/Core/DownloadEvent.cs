/*
 * Download trigger choices; each carries a DisplayString key and a shown Name, e.g. ManualOnly as
 * Off.
 */
using LDStrings;

namespace BrireTo.SDK.LorvaDex.Core
{
    public enum DownloadEvent
    {
        [DisplayString("DownloadEvent_Default", Name = "Use Default")] Default,
        [DisplayString("DownloadEvent_ManualOnly", Name = "Off")] ManualOnly,
        [DisplayString("DownloadEvent_Automatic", Name = "On Connect")] Automatic
    }
}
