/*
 * Names the 32 bits of a uint as flags, shifted by one, so that BitN is 1 << (N - 1). For example,
 * Bit5 is 1 << 4, which is 0x10, and Bit32 is 0x80000000. Bit0 is zero and marks no bit at all, so
 * HasFlag(Bit0) is true for any value. BitAll sets every bit.
 */
using System;

namespace BrireTo.SDK.LorvaDex.Legacy
{
   [Flags]
   public enum OptionFlag : uint
   {
      Bit0 = 0,
      Bit1 = (0x1U << 0),
      Bit2 = (0x1U << 1),
      Bit3 = (0x1U << 2),
      Bit4 = (0x1U << 3),
      Bit5 = (0x1U << 4),
      Bit6 = (0x1U << 5),
      Bit7 = (0x1U << 6),
      Bit8 = (0x1U << 7),
      Bit9 = (0x1U << 8),
      Bit10 = (0x1U << 9),
      Bit11 = (0x1U << 10),
      Bit12 = (0x1U << 11),
      Bit13 = (0x1U << 12),
      Bit14 = (0x1U << 13),
      Bit15 = (0x1U << 14),
      Bit16 = (0x1U << 15),
      Bit17 = (0x1U << 16),
      Bit18 = (0x1U << 17),
      Bit19 = (0x1U << 18),
      Bit20 = (0x1U << 19),
      Bit21 = (0x1U << 20),
      Bit22 = (0x1U << 21),
      Bit23 = (0x1U << 22),
      Bit24 = (0x1U << 23),
      Bit25 = (0x1U << 24),
      Bit26 = (0x1U << 25),
      Bit27 = (0x1U << 26),
      Bit28 = (0x1U << 27),
      Bit29 = (0x1U << 28),
      Bit30 = (0x1U << 29),
      Bit31 = (0x1U << 30),
      Bit32 = 0x80000000U,
      BitAll = 0xFFFFFFFFU,
   }
}
