/*
 * Offers a single entry point, OpenManual, which takes the ManualType of the manual to open.
 */
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Services
{
    public class ManualManagement
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenManual(ManualType manualType)
        {
        }
    }
}
