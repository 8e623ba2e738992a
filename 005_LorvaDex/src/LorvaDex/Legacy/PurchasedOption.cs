using System;

namespace BrireTo.SDK.LorvaDex.Legacy
{
   [Flags]
   public enum PurchasedOption : uint
   {
      /// <summary>
      /// One bit per option. Values are OR-ed into a 32-bit mask.
      /// </summary>
      ThirdOctave =     0x00_00_00_01,
      FullOctave =      0x00_00_00_02,
      Message =         0x00_00_00_04,
      Audio =           0x00_00_00_08,
      Events =          0x00_00_00_10,
      DataLogging =     0x00_00_00_20,
      Dose =            0x00_00_00_40,
      AnyData =         0x00_00_00_80,
      Intervals =       0x00_00_01_00,
      Weather =         0x00_00_02_00,
      Community =       0x00_00_04_00,
      Gps =             0x00_00_08_00,
      HSLog =           0x00_00_10_00,
      Env =             0x00_00_20_00,
      Fst =             0x00_00_40_00,
      Wireless =        0x00_00_80_00,
      Analog =          0x00_01_00_00,
      Rooms =           0x00_02_00_00,
      QcTonality =      0x00_04_00_00,
      RT60 =            0x00_08_00_00,
      Fft =             0x00_10_00_00,
      RS232 =           0x00_20_00_00,
      FileAveraging =   0x00_40_00_00,  // Data Logging L90, L90, etc. returning average values.
      NF30Stats =       0x00_80_00_00,  // Environmental statistics.
      FastWeather =     0x01_00_00_00,  // Period less than 1 seconds.
      TouchScreen =     0x02_00_00_00,  // Built with touch screen
      AudiometerCal =   0x04_00_00_00,  // Built with audiometer calibration mode
      PTBInfo =         0x08_00_00_00,  // Built with support for certified and actual microphone sensitivity info
      Scheduling =      0x10_00_00_00,  // Built with support for scheduling measurement start/stop
      /// <summary>
      /// Comm is an alias of Wireless, 0x8000, not a bit of its own.
      /// </summary>
      Comm =            Wireless,
      /// <summary>
      /// Modem is two bits: Analog 0x10000 | RS232 0x200000 = 0x210000, so HasFlag(Modem) needs
      /// both set.
      /// </summary>
      Modem =           0x00_21_00_00,
   }
}
