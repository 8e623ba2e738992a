/*
 * Second 32-bit status word, read bit by bit: bits 0 to 3 carry the four named indicators, and
 * bits 4 to 31 are Future placeholders with no behaviour tied to them in this enum.
 */
using System;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Flags lets a combined value print as a comma list, e.g. 5 prints as CurrentMeasInProgress,
    /// PTBConfigValid; since every bit has a name, any value prints fully by name.
    /// </summary>
    [Flags]
    public enum Indicator2 : uint
    {
        // Supported Status Indicators              ValueForBit    Bit
        None                      = 0,            // 0x00000000     00
        /// <summary>
        /// Test one indicator with (value &amp; flag) != 0 or HasFlag; HasFlag(None) is true for
        /// every value, so it tells nothing.
        /// </summary>
        CurrentMeasInProgress     = 1,            // 0x00000001     00
        CurrentMeasInterrupted    = 2,            // 0x00000002     01
        PTBConfigValid            = 4,            // 0x00000004     02
        PrinterGraphics           = 8,            // 0x00000008     03

        // Status Indicators Under Consideration    ValueForBit    Bit
        Future36 = 0x00000010,                    // 0x00000010     04
        /// <summary>
        /// In each Future name the number is the bit index plus 32, from Future36 at bit 4 to
        /// Future63 at bit 31; renaming one keeps its bit value.
        /// </summary>
        Future37 = 0x00000020,                    // 0x00000020     05
        Future38 = 0x00000040,                    // 0x00000040     06
        Future39 = 0x00000080,                    // 0x00000080     07
        Future40 = 0x00000100,                    // 0x00000100     08
        Future41 = 0x00000200,                    // 0x00000200     09
        Future42 = 0x00000400,                    // 0x00000400     10
        Future43 = 0x00000800,                    // 0x00000800     11
        Future44 = 0x00001000,                    // 0x00001000     12
        Future45 = 0x00002000,                    // 0x00002000     13
        Future46 = 0x00004000,                    // 0x00004000     14
        Future47 = 0x00008000,                    // 0x00008000     15
        Future48 = 0x00010000,                    // 0x00010000     16
        Future49 = 0x00020000,                    // 0x00020000     17
        Future50 = 0x00040000,                    // 0x00040000     18
        Future51 = 0x00080000,                    // 0x00080000     19
        Future52 = 0x00100000,                    // 0x00100000     20
        Future53 = 0x00200000,                    // 0x00200000     21
        Future54 = 0x00400000,                    // 0x00400000     22
        Future55 = 0x00800000,                    // 0x00800000     23
        Future56 = 0x01000000,                    // 0x01000000     24
        Future57 = 0x02000000,                    // 0x02000000     25
        Future58 = 0x04000000,                    // 0x04000000     26
        Future59 = 0x08000000,                    // 0x08000000     27
        Future60 = 0x10000000,                    // 0x10000000     28
        Future61 = 0x20000000,                    // 0x20000000     29
        Future62 = 0x40000000,                    // 0x40000000     30
        Future63 = 0x80000000,                    // 0x80000000     31
        //                                        // Max 0xFFFFFFFF       
    }
}
