/*
 * A class with no members, so it holds no state and does no work.
 */
namespace BrireTo.SDK.LorvaDex.Utilities
{
    public class LDMutexFactory
    {
    }
}
