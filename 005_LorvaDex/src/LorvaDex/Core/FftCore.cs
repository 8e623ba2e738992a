using System;

namespace BrireTo.SDK.LorvaDex.Core
{
    public class FftCore
    {
        public FftCore()
        {
        }
        /// <summary>
        /// The two-bit type sits above the value, in bits 30 and 31. Type 1 with value 3 packs as
        /// (1 &lt;&lt; 30) | 3 = 0x40000003.
        /// </summary>
        static readonly int XDUCER_TYPE_SHIFT = 30;			/// upper 2 bits are xducer type, lower 30 were the xducer data
        static readonly int XDUCER_TYPE_ACCEL = 0;			/// Accelerometer Type Xducer at index 0.  ( Default)
        static readonly int XDUCER_TYPE_VELOC = 1;			/// Velocity Type Xducer at index 1.
        static readonly int XDUCER_TYPE_DISPL = 2;			/// Displacement Type Xducer at index 2.
        static readonly uint XDUCER_TYPE_MASK = 0xC0000000;	/// upper 2 bits are xducer type (0-Accel, 1-Veloc, 2-Displ, 3-undef)
        /// <summary>
        /// The lower 30 bits, 0x3FFFFFFF, hold the value, so type and value never overlap.
        /// </summary>
        static readonly uint XDUCER_VALUE_MASK = ~XDUCER_TYPE_MASK;

        /// <summary>
        /// These counts match the rows in the tables below: 3, 5 and 6.
        /// </summary>
        static readonly uint NUM_XDUCER_ACCELERATION = 3;
        static readonly uint NUM_XDUCER_VELOCITY = 5;
        static readonly uint NUM_XDUCER_DISPLACEMNT = 6;

        /// <summary>
        /// Column 0 is the transducer number and equals the row index. Columns 1 to 3 give the
        /// factors for the units named in each header.
        /// </summary>
        static readonly float[,] accel_conv = new float[,]
        { 
            //{ xdr_nmbr, g,      m/s2,    mm/s2},
            {  0,   0.980921f,   1.0f, 1000.0f }, //g's
            {  1,   9.80921f,   10.0f, 10000.0f }, //g's
            {  2,  98.0921f,   100.0f, 100000.0f } //g's
        };

        static readonly float[,] velocity_conv = new float[,]
        {
            //{ xdr_nmbr, in/s,    cm/s,    mm/s},
            {  0, 0.03937f,   0.1f,      1.0f }, //in/s
            {  1,    0.3937f,   1.0f,     10.0f }, //in/s
            {  2,    3.9370f,  10.0f,    100.0f }, //in/s
            {  3,    0.5f,      1.27f,    12.7f }, //in/s
            {  4,    0.7f,      1.778f,   17.78f } //in/s
        };

        static readonly float[,] displacemnt_conv = new float[,]
        {
            //{ xdr_nmbr, mils,    mms,     mm},
            {  0, 0.03937f,   0.1f,      1.0f },
            {  1,    0.3937f,   1.0f,     10.0f },
            {  2,    3.9370f,  10.0f,    100.0f },
            {  3,    0.5f,      1.27f,    12.7f },
            {  4,    0.7f,      1.778f,   17.78f },
            {  5,    2.0f,      5.08f,    50.8f },
        };
    }
}
