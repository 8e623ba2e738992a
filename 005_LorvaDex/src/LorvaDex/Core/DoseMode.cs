/*
 * Two-value dosimetry mode choice: Dose at 0, ISO at 1.
 */
namespace BrireTo.SDK.LorvaDex.Core
{
    public enum DoseMode
    {
        Dose,
        ISO
    }
}
