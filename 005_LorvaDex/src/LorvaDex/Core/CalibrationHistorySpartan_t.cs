/*
 * Byte-packed sequential structs whose marshalled size is fixed by their fields. That suits
 * Archive.Serialize, which copies non-primitive structs as exactly Marshal.SizeOf raw bytes.
 * CommNoiseResults is ten doubles, 80 bytes, and CalibrationSpartan_t is a float plus a uint, 8
 * bytes.
 */
using System.Runtime.InteropServices;

namespace BrireTo.SDK.LorvaDex.Core
{
    #region >> SpartanBlockTypes

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CommNoiseResults {
        public double LdnDay;
        public double LdenDay;
        public double LdnNight;
        public double LdenEve;
        public double LdenNight;
        public double T_LdnDay;
        public double T_LdenDay;
        public double T_LdnNight;
        public double T_LdenEve;
        public double T_LdenNight;
    }
    /// <summary>
    /// Analog to CAL_HISTORY
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CalibrationHistorySpartan_t
    {
        /// <summary>
        /// SizeConst fixes the marshalled array at 11 entries of 8 bytes, so the history struct is
        /// 88 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.Struct)]
        public CalibrationSpartan_t[] calibrations;

    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CalibrationSpartan_t
    {
        public float value;  // c-value
        public uint timestamp; // timestamp of calibration
    }
    #endregion >> SpartanBlockTypes

}
