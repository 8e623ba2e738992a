/*
 * One exceedance record: an unsigned 32-bit count and duration.
 */
using System;

namespace BrireTo.SDK.LorvaDex.Core
{
    public struct ExceedanceDataRecordSpartan_t
    {
        public UInt32 count;
        public UInt32 duration;
    }
}
