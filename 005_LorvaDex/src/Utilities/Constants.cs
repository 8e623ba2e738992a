using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public class Constants
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Constants()
        {
        }
    }
}
