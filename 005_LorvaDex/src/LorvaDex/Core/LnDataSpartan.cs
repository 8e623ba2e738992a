/*
 * Holds six floats, marshaled inline as a fixed by-value array.
 */
using System.Runtime.InteropServices;

namespace BrireTo.SDK.LorvaDex.Core
{
    public struct LnDataSpartan_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public float[] lnData; //[LND_NUM_PLUS_2];
    }
}
