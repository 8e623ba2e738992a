/*
 * A class with a parameterless constructor and no fields or other members.
 */
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public class ConditionalTask
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConditionalTask()
        {
        }
    }
}
