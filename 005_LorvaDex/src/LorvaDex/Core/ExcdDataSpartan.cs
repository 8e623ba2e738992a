/*
 * Fixed block of six exceedance records, marshaled inline as a by-value array.
 */
using System.Runtime.InteropServices;

namespace BrireTo.SDK.LorvaDex.Core
{
    public struct ExcdDataSpartan_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public ExceedanceDataRecordSpartan_t[] excd; //[EXCD_NUM_EXCEEDANCES];
    }
}
