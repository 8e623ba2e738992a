/*
 * Implements ILDDataStoreProvider but declares no members of its own.
 */
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public class LDDataStoreProvider : ILDDataStoreProvider
    {
    }
}
